/// <summary>
/// The player's sound settings, both on until the player turns them off.
/// </summary>
public class SoundsController {
	public static bool Sounds=true;
	public static bool Music=true;
}
