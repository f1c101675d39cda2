using System;

/// <summary>
/// Sends the player's inquiry mails.
/// </summary>
public class SendEMail
{
	public static void Init(string sender, string password)
	{
		throw new NotImplementedException();
	}

	public static void Add(string recipient)
	{
		throw new NotImplementedException();
	}

	public static void Send(string subject, string body, Action onComplete)
	{
		throw new NotImplementedException();
	}

	public static void Send(string address, string password, string subject, string body, Action onComplete)
	{
		throw new NotImplementedException();
	}
}
