/// <summary>
/// Int-backed soldier AI states; IDLE is 0 and the default.
/// </summary>
public enum SoldierAiState
{
    IDLE,
    RUN,
    ATTACK,
    DEATH,
    LANDING,
    RETREAT
}
