/*
 * Registers active or passive actions by tab type and log name, returning the ITormeraAction
 * handle that later updates or unregisters them.
 */
namespace ManagedInterfaces
{
    public interface ITormeraActionsMaster
    {
        ITormeraAction registerActiveAction(ETabButtonsSelection actionType, string loggableName);
        ITormeraAction registerPassiveAction(ETabButtonsSelection actionType, string loggableName);
    };
}
