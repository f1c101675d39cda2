using DG.Tweening;

namespace FadeExtension.NGUIFade
{
	/// <summary>
	/// Fades an NGUI panel; the panel is the tween's target.
	/// </summary>
	public static class NGUIFade
	{
		public static Tweener Fade(this UIPanel panel, float alpha, float duration)
		{
			return DOTween.To(() => panel.alpha, a => panel.alpha = a, alpha, duration).SetTarget(panel);
		}
	}
}

namespace FadeExtension.DynamicTextFade
{
	/// <summary>
	/// Fades a DynamicText's alpha; the text is the tween's target.
	/// </summary>
	public static class DynamicTextFadeExtensions
	{
		public static Tweener DODTFade(this DynamicText text, float endValue, float duration)
		{
			return DOTween.To(() => text.color.a, a => { var c = text.color; c.a = a; text.color = c; }, endValue, duration).SetTarget(text);
		}
	}
}
