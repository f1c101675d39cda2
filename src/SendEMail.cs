using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

/// <summary>
/// Sends the player's inquiry mails through the mail host of the game's settings
/// (GameSettings.MailHost, MailPort), from the sender Init set to the recipients Add gave.
/// </summary>
public class SendEMail
{
	static string Sender;
	static string Password;
	static List<string> Recipients = new List<string>();

	public static void Init(string sender, string password)
	{
		Sender = sender;
		Password = password;
	}

	/// <summary>A recipient is kept once, however often the title's data gives it.</summary>
	public static void Add(string recipient)
	{
		if (!Recipients.Contains(recipient))
			Recipients.Add(recipient);
	}

	public static void Send(string subject, string body, Action onComplete)
	{
		Send(Sender, Password, subject, body, onComplete);
	}

	/// <summary>Sends from the address, logging in with it and the password; onComplete runs once the mail is sent.</summary>
	public static void Send(string address, string password, string subject, string body, Action onComplete)
	{
		using (var message = new MailMessage())
		using (var client = new SmtpClient(GameSettings.MailHost, GameSettings.MailPort))
		{
			message.From = new MailAddress(address);
			foreach (string recipient in Recipients)
				message.To.Add(recipient);
			message.Subject = subject;
			message.Body = body;
			client.Credentials = new NetworkCredential(address, password);
			client.Send(message);
		}
		if (onComplete != null)
			onComplete();
	}
}
