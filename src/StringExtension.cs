/*
 * Wraps string.Format for one argument; a format naming {1} throws FormatException.
 */
namespace StringExtension
{
	public static class StringExtension
	{
		public static string SimpleFormat(string format, string arg)
		{
			return string.Format(format, arg);
		}
	}
}
