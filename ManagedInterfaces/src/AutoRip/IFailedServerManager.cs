/*
 * Declares a set of failed server ids with add, query and clear.
 */
namespace AutoRip
{
    public interface IFailedServerManager
    {
        void AddFailedServer(int id);
        bool IsServerFailed(int id);
        void ClearFaliedServerList();
    }
}
