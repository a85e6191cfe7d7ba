/*
 * Frequency ranges in MHz with inclusive integer bounds. Create reuses one of the four predefined
 * ranges when both bounds match, otherwise it builds a new range marked "minimum-maximum".
 * Contains and Clamp compare decimals against the bounds.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ValueRange
{
	private static void StaticConstructorBody()
	{
		ranges = new List<ValueRange> { RangeV, RangeM, RangeU, RangeUH };
	}

	private void InitializeBody(int maximum, int minimum, string mark)
	{
		this.maximum = maximum;
		this.minimum = minimum;
		this.mark = mark;
	}

	private string ToStringBody()
	{
		return mark;
	}

	private string FormatBody()
	{
		return string.Format("{0}: {1}-{2} MHz", mark, minimum, maximum);
	}

	private bool ContainsBody(decimal value)
	{
		return value >= minimum && value <= maximum;
	}

	private decimal ClampBody(decimal value)
	{
		// Pins a value to the bounds. For example, with 400 to 470, Clamp(500) gives 470 and
		// Clamp(350) gives 400.
		return Math.Min(Math.Max(value, minimum), maximum);
	}

	private static ValueRange CreateBody(int minimum, int maximum)
	{
		ValueRange known = ranges.Find(range => range.minimum == minimum && range.maximum == maximum);
		// An unknown pair gets its mark from the bounds. For example, Create(136, 174) gives the
		// mark "136-174" when no predefined range matches.
		return known ?? new ValueRange(string.Concat(minimum, '-', maximum), minimum, maximum);
	}

	private bool EqualsBody(ValueRange other)
	{
		// The mark is compared as well, so two ranges with equal bounds but different marks are
		// not equal.
		return other != null && other.minimum == minimum && other.maximum == maximum && other.mark == mark;
	}
}
