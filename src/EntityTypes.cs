/// <summary>
/// Byte-backed entity kinds, with NONE as the zero default.
/// </summary>
public enum EntityTypes : byte
{
    NONE,
    ANIMAL,
    HOUSE,    
    MOB,
    GARBAGE,
    TRAP,
    SHAMAN,
    SHIP,
    HEADQUATER,
    DRAGON_NEST
}
