/// <summary>
/// PlayerPrefs key names that the older menus and level pages share.
/// </summary>
public static class gameEnum
{
	public const string TotalScore = "TotalScore";
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string TMLvlUnlocked = "TMLvlUnlocked";
}
