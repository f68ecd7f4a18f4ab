/// <summary>
/// Byte-backed interpolation modes; LINE is 0 and the default.
/// </summary>
public enum InterpolateType : byte
{
    LINE,
    SPHERE,
    MOVETOWARD
}
