using System;
using System.Collections.Generic;
using System.IO;

// The game's settings: game.settings beside the program ("Key=Value" lines, '#' comments), each
// value overridden by its environment variable when that is set. Tests may assign the fields.
public static class GameSettings
{
	private static readonly Dictionary<string, string> Values = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "game.settings"));

	// Base address of the game's server, ending in '/'; the web-service proxies append their paths.
	public static string ServerUrl = Get("ServerUrl", "GAME_SERVER_URL")?.TrimEnd('/') + "/";
	// SMTP host and port that mail is sent through.
	public static string MailHost = Get("MailHost", "GAME_MAIL_HOST");
	public static int MailPort = Convert.ToInt32(Get("MailPort", "GAME_MAIL_PORT"));
	// Password the game's mail accounts log in to the mail host with: set on the machine, neither built into the
	// game nor sent by its server.
	public static string MailPassword = Get("MailPassword", "GAME_MAIL_PASSWORD");

	private static string Get(string key, string variable)
	{
		string value = Environment.GetEnvironmentVariable(variable);
		if (string.IsNullOrEmpty(value))
			Values.TryGetValue(key, out value);
		return value;
	}

	private static Dictionary<string, string> Load(string path)
	{
		var values = new Dictionary<string, string>();
		if (File.Exists(path))
		{
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0 && !line.TrimStart().StartsWith("#"))
					values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}
		return values;
	}
}
