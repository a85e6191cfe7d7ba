/*
 * Decodes Ascii85 text. Each group of five characters from '!' to 'u' is a base-85 number written
 * as four big-endian bytes. A 'z' at the start of a group stands for four zero bytes. A final
 * group of n characters is padded with 'u' and gives n-1 bytes.
 */
using System;
using System.IO;

internal static class Ascii85Codec
{
	/// <summary>
	/// 85 to the powers 4, 3, 2, 1 and 0; the first character of a group is the most significant.
	/// </summary>
	private static readonly uint[] powers = { 52200625, 614125, 7225, 85, 1 };

	public static byte[] Decode(string text)
	{
		if (text == null)
		{
			throw new Exception();
		}
		// Starting capacity only; four bytes for every five characters.
		MemoryStream memoryStream = new MemoryStream(text.Length * 4 / 5);
		try
		{
			int count = 0;
			uint tuple = 0u;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				// 'z' is only special at a group boundary. Inside a group it falls outside
				// '!'..'u' and throws.
				if (c == 'z' && count == 0)
				{
					WriteTuple(memoryStream, tuple, 0);
					continue;
				}
				if (c < '!' || c > 'u')
				{
					throw new Exception();
				}
				// Checked arithmetic makes a group worth more than 2^32-1 (for example "s8W-\"")
				// throw OverflowException.
				tuple = checked(tuple + powers[count] * (uint)(c - 33));
				count++;
				if (count == 5)
				{
					WriteTuple(memoryStream, tuple, 0);
					count = 0;
					tuple = 0u;
				}
			}
			// A single leftover character cannot encode a whole byte, so it is rejected.
			if (count == 1)
			{
				throw new Exception();
			}
			if (count > 1)
			{
				for (int j = count; j < 5; j++)
				{
					// 84 is the digit for 'u'. For example, two leftover characters are padded
					// with three 'u' digits and give one byte.
					tuple = checked(tuple + 84u * powers[j]);
				}
				WriteTuple(memoryStream, tuple, 5 - count);
			}
			return memoryStream.ToArray();
		}
		finally
		{
			memoryStream.Dispose();
		}
	}

	/// <summary>
	/// Writes the four bytes high to low and leaves off the last trim bytes; trim 0 writes all
	/// four.
	/// </summary>
	private static void WriteTuple(Stream stream, uint tuple, int trim)
	{
		stream.WriteByte((byte)(tuple >> 24));
		if (trim == 3)
		{
			return;
		}
		stream.WriteByte((byte)((tuple >> 16) & 0xFF));
		if (trim == 2)
		{
			return;
		}
		stream.WriteByte((byte)((tuple >> 8) & 0xFF));
		if (trim == 1)
		{
			return;
		}
		stream.WriteByte((byte)(tuple & 0xFF));
	}
}
