/// <summary>
/// Fixed popup texts.
/// </summary>
public class InGameText
{
	public static string POPUP_POST_TITLE = "";
	public static string POPUP_GEM = "";
	public static string POPUP_POWDER = "";
}
