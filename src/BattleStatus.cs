/// <summary>
/// Int-backed battle outcomes, with NONE as the zero default.
/// </summary>
public enum BattleStatus
{
    NONE,    
    BASE_DESTROYED,
    BASE_SURVIVE
}
