/*
 * Two dialog modes with implicit values; the webview mode comes first, so it is the zero default.
 */
using NativeDialogModes; 

namespace NativeDialogModes 
{ 
	public enum eModes 
	{ 
		WEBVIEW_DIALOG_MODE 
		, FAST_APP_SWITCH_SHARE_DIALOG
	}
}
