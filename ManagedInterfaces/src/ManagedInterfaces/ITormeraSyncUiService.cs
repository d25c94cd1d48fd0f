/*
 * Declares one call that shows a please-wait indicator and a matching one that closes it.
 */
namespace ManagedInterfaces
{
    public interface  ITormeraSyncUiService
    {
        void ShowPleaseWait();
        void ClosePleaseWait();
    };
}
