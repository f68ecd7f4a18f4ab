/// <summary>
/// The events that window buttons send; their numbers index PlayerItems.eventSprites.
/// </summary>
public enum WindowEvent
{
	INSTANT,
	SPEEDUP,
	BUY_CONFIRM
}
