// Stand-in for NGUI's static Localization (its own language tables). The game's texts come from its own
// LangManager, so no NGUI table is loaded: knownLanguages is null and language is only kept.
public static class Localization
{
	static string[] mLanguages = null;
	static string mLanguage;

	public static string[] knownLanguages
	{
		get { return mLanguages; }
	}

	public static string language
	{
		get { return mLanguage; }
		set { mLanguage = value; }
	}
}
