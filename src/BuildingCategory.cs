/// <summary>
/// Int-backed enums for building categories and specific building types, all numbered implicitly
/// from zero, so inserting or reordering a member shifts every later value.
/// </summary>
public enum BuildingCategory
{
    NONE,
    ECONOMY,
    DEFENCE,
    SUPPORT,
    ARTIFACT_SWORD,
    ARTIFACT_SHIELD,
    /// <summary>
    /// Artifact categories list ORB before HAMMER, while BuildingType lists hammer artifacts before
    /// orb ones, so their positions do not line up.
    /// </summary>
    ARTIFACT_ORB,
    ARTIFACT_HAMMER,
    GARBAGE
}

public enum BuildingType
{
    NONE,   
    ARCHER_TOWER,           // Защита
    ARTILLERY,
    BLAZE,                  // Факел(жители)
    DRAKKAR,
    DWARVEN_CANNON,         
    ELVEN_BALLISTAE,
    EYE,    
    IRONMINE,               // Железная шахта    
    LUMBERMILL,             // Лесопилка
    MAGIC_TOWER,
    MASTER,                 // Лхачуга
    MINE,                   // Золотоя шахта
    ORC_CATAPULT,
    QUARRY,                 // Каменоломня
    RESIDENCE,              // Дом(Жители)
    SHAMANS_HUT,
    STAKEPIT,               // Круча
    STORAGE_GOLD,
    STORAGE_IRON,
    STORAGE_STONE,
    STORAGE_WOOD,           // Амбар    
    VAULT,                  // Хранилище
    CLANHALL,               // Ратуша

    /// <summary>
    /// Each artifact line lists uncommon, rare and legendary in that order; CLANHALL is 23, so
    /// these start at 24.
    /// </summary>
    ARTIFACT_UNCOMMON_SWORD,
    ARTIFACT_RARE_SWORD,
    ARTIFACT_LEGENDARY_SWORD,

    ARTIFACT_UNCOMMON_SHIELD,
    ARTIFACT_RARE_SHIELD,
    ARTIFACT_LEGENDARY_SHIELD,

    ARTIFACT_UNCOMMON_HAMMER,
    ARTIFACT_RARE_HAMMER,
    ARTIFACT_LEGENDARY_HAMMER,

    ARTIFACT_UNCOMMON_ORB,
    ARTIFACT_RARE_ORB,
    ARTIFACT_LEGENDARY_ORB,

    GARB_TREE_1,
    GARB_TREE_2,
    GARB_TREE_3,
    GARB_STONE_1,
    GARB_STONE_2,
    GARB_STONE_3,

    DRAGON_NEST_BLACK,
    DRAGON_NEST_RED,
    DRAGON_NEST_BLUE,
    DRAGON_NEST_GREEN,
    DRAGON_SPELL_WALL,

    TROLL_HOUSE
}
