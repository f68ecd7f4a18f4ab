/// <summary>
/// CANSEND is 1, the mode of a gift saved without one; ADMIN is 0, so admin gifts sort first.
/// </summary>
public enum giftMode : byte
{
	ADMIN = 0,
	CANSEND = 1,
	CANASK,
	GOT
}
