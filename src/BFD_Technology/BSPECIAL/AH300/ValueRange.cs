/*
 * An integer span with a display mark, compared by value through IEquatable. Format shows the span
 * in MHz. The constructor and the public operations pass their inputs to the engine with a key
 * string and cast its reply.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ValueRange : IEquatable<ValueRange>
{
	private string mark;

	private int minimum;

	private int maximum;

	private static List<ValueRange> ranges;

	public string Mark
	{
		get
		{
			return mark;
		}
	}

	public int Minimum
	{
		get
		{
			return minimum;
		}
	}

	public int Maximum
	{
		get
		{
			return maximum;
		}
	}

	/// <summary>
	/// Example: a span of 136 to 174 with mark X reads "136-174(X)".
	/// </summary>
	public string Description
	{
		get
		{
			return string.Concat(minimum, '-', maximum, '(', mark, ')');
		}
	}

	/// <summary>
	/// Each preset getter builds a new instance on every read, so two reads are distinct objects.
	/// Compare them with Equals, not ==.
	/// </summary>
	public static ValueRange RangeV
	{
		get
		{
			return new ValueRange(ResourceStrings.GetString(-1286317111), 136, 174);
		}
	}

	public static ValueRange RangeM
	{
		get
		{
			return new ValueRange(ResourceStrings.GetString(-1286317119), 350, 390);
		}
	}

	public static ValueRange RangeU
	{
		get
		{
			return new ValueRange(ResourceStrings.GetString(-1286317063), 400, 480);
		}
	}

	public static ValueRange RangeUH
	{
		get
		{
			return new ValueRange(ResourceStrings.GetString(-1286317071), 450, 520);
		}
	}

	/// <summary>
	/// The arguments reach Initialize in the order maximum, minimum, mark, which reverses this
	/// constructor's own parameter list.
	/// </summary>
	public ValueRange(string mark, int minimum, int maximum)
	{
		Initialize(maximum, minimum, mark);
	}

	static ValueRange()
	{
		// The static constructor passes a null argument array. It runs before any preset, Create
		// or instance is first used.
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "na;<rNK'![", null);
	}

	public override string ToString()
	{
		return (string)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "MWp%[NK'![", new object[1] { this });
	}

	public string Format()
	{
		return (string)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "ETrCBNK'![", new object[1] { this });
	}

	public bool Contains(decimal value)
	{
		return (bool)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "l0+%dNK'![", new object[2] { this, value });
	}

	public decimal Clamp(decimal value)
	{
		return (decimal)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "@H`W1NK'![", new object[2] { this, value });
	}

	public static ValueRange Create(int minimum, int maximum)
	{
		return (ValueRange)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "-0pJMNK'![", new object[2] { minimum, maximum });
	}

	public bool Equals(ValueRange other)
	{
		return (bool)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "0'\\@UNK'![", new object[2] { this, other });
	}

	private void Initialize(int maximum, int minimum, string mark)
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "?LNf5NK'![", new object[4] { this, maximum, minimum, mark });
	}
}
