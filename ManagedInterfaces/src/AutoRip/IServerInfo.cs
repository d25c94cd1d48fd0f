/*
 * Read-only description of one server, keyed by the int ServerID; bitrate and type are strings.
 */
namespace AutoRip {
    public interface IServerInfo {
        string ServerName { get; }
        string ServerBitrate { get; }
        int ServerID { get; }

        string ServerType { get; }

        string ToString();
    }
}
