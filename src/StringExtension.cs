using System;

namespace StringExtension
{
	public static class StringExtension
	{
		public static string SimpleFormat(string format, string arg)
		{
			throw new NotImplementedException();
		}
	}
}
