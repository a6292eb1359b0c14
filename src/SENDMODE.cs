/// <summary>
/// Send modes whose values run from WAIT = 0 up to LOGGING = 4 in declaration order.
/// </summary>
public enum SENDMODE
{
	WAIT,
	ONELINE,
	ONELOOP,
	REPEAT,
	LOGGING,
}
