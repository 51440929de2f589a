/// <summary>
/// Whether the socket is taken as live (Running) or not (Closed).
/// </summary>
public enum SocketState
{
    Running,
    Closed
}
