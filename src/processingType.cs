/// <summary>
/// Either no processing, or a crew refill that runs until processingEnd.
/// </summary>
public enum processingType : byte
{
	NONE,
	REINFORCE
}
