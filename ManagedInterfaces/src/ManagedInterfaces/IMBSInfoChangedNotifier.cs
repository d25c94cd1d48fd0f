/*
 * Declares one callback that receives three strings: a device, its changes and the sender's UUID.
 */
namespace ManagedInterfaces
{
    public interface IMBSInfoChangedNotifier
    {
        void mbsInfoChanged(string device, string changes, string senderUUID);
    };
}
