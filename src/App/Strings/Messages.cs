/// <summary>
/// Exposes fixed entries of row 12 of ConfigLoader.LocalizedStrings through static getters, one per
/// index, so callers ask for a message by method instead of by raw indices. Each getter reads the
/// table on every call and keeps no copy, so a change to that row shows in the next result. The
/// table must be filled, with row 12 holding the requested index, before any getter runs.
/// </summary>
public sealed class Messages
{
	public static string GetText6()
	{
		// The second index always equals the number in the getter's name, here 6, and the same
		// holds for each getter below.
		return ConfigLoader.LocalizedStrings[12][6];
	}

	public static string GetText7()
	{
		return ConfigLoader.LocalizedStrings[12][7];
	}

	public static string GetText8()
	{
		return ConfigLoader.LocalizedStrings[12][8];
	}

	public static string GetText9()
	{
		return ConfigLoader.LocalizedStrings[12][9];
	}

	public static string GetText10()
	{
		return ConfigLoader.LocalizedStrings[12][10];
	}

	public static string GetText11()
	{
		return ConfigLoader.LocalizedStrings[12][11];
	}

	public static string GetText12()
	{
		return ConfigLoader.LocalizedStrings[12][12];
	}

	public static string GetText13()
	{
		return ConfigLoader.LocalizedStrings[12][13];
	}

	public static string GetText16()
	{
		return ConfigLoader.LocalizedStrings[12][16];
	}

	public static string GetText17()
	{
		return ConfigLoader.LocalizedStrings[12][17];
	}

	public static string GetText18()
	{
		return ConfigLoader.LocalizedStrings[12][18];
	}

	public static string GetText19()
	{
		return ConfigLoader.LocalizedStrings[12][19];
	}

	public static string GetText20()
	{
		return ConfigLoader.LocalizedStrings[12][20];
	}

	public static string GetText21()
	{
		return ConfigLoader.LocalizedStrings[12][21];
	}

	public static string GetText22()
	{
		return ConfigLoader.LocalizedStrings[12][22];
	}

	public static string GetText23()
	{
		return ConfigLoader.LocalizedStrings[12][23];
	}

	public static string GetText24()
	{
		return ConfigLoader.LocalizedStrings[12][24];
	}

	public static string GetText29()
	{
		return ConfigLoader.LocalizedStrings[12][29];
	}

	public static string GetText30()
	{
		return ConfigLoader.LocalizedStrings[12][30];
	}
}
