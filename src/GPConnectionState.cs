/// <summary>
/// Names connection states zero to three; the default value, zero, is UNCONFIGURED.
/// </summary>
public enum GPConnectionState {
	
	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
    STATE_CONNECTING = 2,
    STATE_CONNECTED = 3,
	
}
