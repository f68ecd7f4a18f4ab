/// <summary>
/// Rating scopes, plus Rights, whose values are powers of two and so can be combined with bitwise
/// OR.
/// </summary>
public enum RatingType : byte
{
    NONE,    
    GLOBAL,
    FRIENDS,
    LOCAL
}

public enum Rights
{
    NONE = 0,
    BUILDING_CLICK = 1,
    SHOW_BUTTONS = 2,
    BUILDING_MOVE = 4,
    SOULDER_LOUNCH = 8
}
