/// <summary>
/// Fixed popup texts.
/// </summary>
public class InGameText
{
	public const string POPUP_POST_TITLE = "우편함";
	public const string POPUP_GEM = "원석 {0}개를 받았습니다.";
	public const string POPUP_POWDER = "가루 {0}개를 받았습니다.";
}
