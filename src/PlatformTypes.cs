/// <summary>
/// Byte-backed platforms; ANDROID is 0, AMAZON is set to 2 and later members follow up to 5,
/// leaving 1 unnamed.
/// </summary>
public enum PlatformTypes : byte
{
    ANDROID,
    AMAZON = 2,
    IOS,
    WEB,
    EDITOR,
    MOBIROO
}
