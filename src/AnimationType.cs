/// <summary>
/// Byte-backed animation kinds, with NONE as the zero default.
/// </summary>
public enum AnimationType : byte
{
    NONE,
    PERCENT,
    FRAME,
    SITUATION,
    STATIC
}
