/// <summary>
/// Tapjoy view kinds: offer wall, full-screen ad and video ad.
/// </summary>
public enum TapjoyViewType
{
    OFFERWALL,
    FULL_SCREEN_AD,
    VIDEO_AD,
}
