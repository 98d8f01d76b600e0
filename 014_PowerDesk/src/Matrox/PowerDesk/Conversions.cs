namespace Matrox.PowerDesk
{
	using System;

	public class Conversions
	{
		/// <summary>
		/// Output position to its letter: 0 gives 'A', 1 gives 'B'.
		/// </summary>
		public static char IntIndexToChar(int index)
		{
			return (char)('A' + index);
		}

		/// <summary>
		/// Letter to output position; a character that is no position letter gives a negative or
		/// out-of-range index.
		/// </summary>
		public static int CharIndexToInt(char c)
		{
			return c - 'A';
		}

		public static int HiWord(int value)
		{
			return (value >> 16) & 0xFFFF;
		}

		public static int LoWord(int value)
		{
			return value & 0xFFFF;
		}
	}
}
