/// <summary>
/// Returns fixed byte constants, one per getter, with no state. Each getter named after a letter
/// returns that letter's ASCII code, so GetCodeR yields 82 ('R') and GetCodeN yields 78 ('N').
/// </summary>
public static class ControlCodes
{
	public static byte GetCode6()
	{
		return 6;
	}

	public static byte GetCode21()
	{
		return 21;
	}

	public static byte GetCode4()
	{
		return 4;
	}

	public static byte GetCodeR()
	{
		return 82;
	}

	public static byte GetCodeW()
	{
		return 87;
	}

	public static byte GetCodeE()
	{
		return 69;
	}

	public static byte GetCodeC()
	{
		return 67;
	}

	public static byte GetCodeD()
	{
		return 68;
	}

	public static byte GetCode24()
	{
		return 24;
	}

	public static byte GetCodeN()
	{
		return 78;
	}
}
