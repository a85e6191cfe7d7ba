/// <summary>
/// コンボボックスに表示する項目です。表示する文字列と、その値を持ちます。
/// </summary>
internal sealed class ComboItem
{
	private readonly string text;

	private readonly int value;

	public ComboItem(string text, int value)
	{
		this.text = text;
		this.value = value;
	}

	public int Value
	{
		get
		{
			return value;
		}
	}

	/// <summary>
	/// A ComboBox displays an item's ToString, so this is the text shown, while Value is what the
	/// form reads back.
	/// </summary>
	public override string ToString()
	{
		return text;
	}
}
