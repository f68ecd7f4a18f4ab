/*
 * Shared value types: enumerations for action, busy, control, quest, menu and soldier kinds, plus
 * two serializable structs. One struct pairs a spell stat kind with a float value, and the other
 * pairs a spell type with a level. The code holds only declarations and no behaviour.
 */
using System;
using UnityEngine;

public enum ActionState : byte
{
    NONE,
    BUILD,
    IDLE,
    UPGRADE,
    RUN,
    ATACK,
    JUMP,
    DEFAULT
}

public enum BUSYTYPE
{        
    /// <summary>
    /// Only NONE is zero, so it is the default of any unset BUSYTYPE field; the other named values
    /// count down from -1 to -3.
    /// </summary>
    UNIT_PLACE = -3,
    BADPLACE = -2,
    DISABLED = -1,
    NONE = 0
}

public enum ControlState : byte
{
    NONE,
    MOVING,
    MOVE_TARGET
}

public enum FBQuestStage : int 
{
    NONE,
    LOGIN,
    LIKE,
    INVITE
}

public enum LounchSide
{
    LEFT,
    RIGHT
}

public enum MenuMode : byte
{
    NONE,
    BUY,    
    GENERIC
}

public enum QuestType : byte
{
    NONE,
    Capture,
    FaceBook
}

public enum SolderType
{
    NONE,
    RIFLEMAN,
    SHIELDBANGER,
    WARLOCK,
    BERSERK,
    BATTLEMECH,
    HEALER
}

#region STRUCTS

#region DRAGON SPELL

public enum SpellStatType : byte
{
    NONE,
                // Описание
    DAMAGE,         // урон, наносимый по цели в радиусе выстрела дракона
    DAMAGE_MULT,    // множитель урона для войск владельца дракона
    DAMAGE_RADIUS,  // радиус попадания
    DURATION,       // время действия
    HEALING_PER_PULSE,
    WALL_HP,        // прочность стены
    FROST_ARMOR,
    SPEED_MULT      // множитель скорости войск владельца дракона
}

[System.Serializable]
public struct SpellStat
{
    public SpellStatType statType;
    public float statValue;
}

[System.Serializable]
public struct DragonSpell
{
    public RangeType spelltype;
    [Tooltip("Уровень спелла(1,2,3...) Сами спеллы в забиты отдельно.")]
    public byte spellLevel;

    /// <summary>
    /// Has no initializer, so it holds the default value: spellLevel 0 and spelltype at RangeType's
    /// zero value.
    /// </summary>
    static public DragonSpell Empty;    
}

#endregion

#endregion
