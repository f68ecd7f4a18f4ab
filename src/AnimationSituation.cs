/// <summary>
/// Byte-backed animation situations; the six directional MOVE values run consecutively from 3 to 8.
/// </summary>
public enum AnimationSituation : byte
{
    NONE,
    DEFAULT,
    RANDOMMOVE,

    MOVERIGHT,
    MOVELEFT,
    MOVETOPLEFT,
    MOVETOPRIGHT,
    MOVEBOTTOMLEFT,
    MOVEBOTTOMRIGHT,

    STAY,
    CLICK,
    SPEEDUP,
    DESTROY
}
