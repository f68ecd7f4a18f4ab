/// <summary>
/// Int-backed item identifiers with explicit gaps: HEADQUATER_LEVEL is 11 and ORB_SHARD restarts at
/// 13, leaving 12 unnamed.
/// </summary>
public enum ItemName : int
{
    NONE,
    COIN,
    EXPERIENCE,
    SHIELD_SHARD,
    SWORD_SHARD,
    RUBY,
    IRON,
    STONE,    
    HAMMER_SHARD,
    WOOD,
    SHAMAN_HUT,
    HEADQUATER_LEVEL,
    // продолжение
    ORB_SHARD = 13,
    SHIELD_CRYSTAL,
    SWORD_CRYSTAL,
    HAMMER_CRYSTAL,
    ORB_CRYSTAL,
    SHIELD_ESSENCE,
    SWORD_ESSENCE,
    HAMMER_ESSENCE,
    ORB_ESSENCE,
    BOOST_TROOP_DMG,
    BOOST_TROOP_HP,
    BOOST_BUILD_DMG,
    BOOST_BUILD_HP,
    BOOST_GOLD,
    BOOST_WOOD,             // Бустер дерева
    BOOST_RES,
    BOOST_ENERGY,
    BOOST_LOOT,
    BOOST_ART_DROP,
    EYE,
    TIME,

    /// <summary>
    /// BOOST_IRON and BOOST_STONE follow TIME as 34 and 35 instead of sitting with the other
    /// boosts; moving them would renumber every later member.
    /// </summary>
    BOOST_IRON,
    BOOST_STONE,
    // Для статистики (не включать в инвентарь)
    RATING_ELO,
    LAST_BATTLE
}
