using System;

/// <summary>
/// A notice.
/// </summary>
public struct NoticeData
{
	public int ID;
	public string TitleKr;
	public string NoteKr;
	public DateTime UpdateAct;
}
