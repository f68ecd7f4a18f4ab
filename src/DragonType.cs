/// <summary>
/// Dragon kinds; NONE is 0, and the four colours take 1 to 4.
/// </summary>
public enum DragonType
{
    NONE,
    DRAGON_RED,
    DRAGON_BLUE,
    DRAGON_GREEN,
    DRAGON_BLACK,        
}
