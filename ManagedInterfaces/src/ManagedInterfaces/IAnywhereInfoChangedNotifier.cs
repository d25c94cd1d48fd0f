/*
 * Declares one parameterless callback, anywhereInfoChanged, which carries no detail about what
 * changed.
 */
namespace ManagedInterfaces
{
    public interface IAnywhereInfoChangedNotifier
    {
        void anywhereInfoChanged();
    };
}
