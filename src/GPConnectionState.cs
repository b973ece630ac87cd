/// <summary>
/// Connection lifecycle steps, from unconfigured (0) through connecting to connected (3).
/// </summary>
public enum GPConnectionState {
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}
