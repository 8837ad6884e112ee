/*
 * Connection states that NetManager reports to its listener.
 */
namespace Net
{
    public enum NetClientState
    {
        CONNECTED,
        DISCONNECTED,
    }
}
