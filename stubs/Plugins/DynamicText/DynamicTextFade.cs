// Stand-in for the DynamicText fade extension: DODTFade tweens a DynamicText's alpha with DOTween,
// the text as the tween's target.
using DG.Tweening;

namespace FadeExtension.DynamicTextFade
{
    public static class DynamicTextFadeExtensions
    {
        public static Tweener DODTFade(this DynamicText text, float endValue, float duration)
        {
            return DOTween.To(text, () => text.color.a, a => { var c = text.color; c.a = a; text.color = c; }, endValue, duration);
        }
    }
}
