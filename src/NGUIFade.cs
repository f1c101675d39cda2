using System;

namespace FadeExtension.NGUIFade
{
	/// <summary>
	/// Fades an NGUI panel.
	/// </summary>
	public static class NGUIFade
	{
		public static void Fade(UIPanel panel, float alpha, float duration)
		{
			throw new NotImplementedException();
		}
	}
}
