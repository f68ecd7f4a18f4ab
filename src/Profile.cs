public class Profile {
	/// <summary>
	/// The player's own id.
	/// </summary>
	public static string UserId;
}
