/// <summary>
/// Byte-backed island kinds; SIMPLE through ENEMY take 0 to 4, and BASE is set to 10, leaving 5 to
/// 9 unnamed.
/// </summary>
public enum IslandType : byte
{
    SIMPLE,
    WOOD,
    STONE,
    IRON,
    ENEMY,

    BASE = 10
}

public enum IslandVillageType : int
{
    NONE,
    ELVES,
    ORCS,
    TROLLS,
    GOBLINS,
    HUMANS
}
