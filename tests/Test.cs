// Tests E_SendEmail against the aiosmtpd that make test starts
using System;
using System.IO;

class Test
{
	static int Main()
	{
		// Needs an existing mail directory; "notes" appears Base64-encoded as bm90ZXM= in the
		// attachment check below.
		File.WriteAllText("mail/notes.txt", "notes");
		int sent = Example.Send("localhost", "to@example.org", "me@example.org", "Hello", "Hi there", "mail/notes.txt");
		string mail = "";
		// Joins every delivered message so each expected fragment may come from any file.
		foreach (string file in Directory.GetFiles("mail/new"))
			mail += File.ReadAllText(file);
		// Sent mail must hold headers, body and encoded attachment; null server expects 0, null
		// recipient -1, empty recipient 1.
		bool[] checks = {
			sent == 0 && Array.TrueForAll(new[] { "To: <to@example.org>", "From: <me@example.org>", "Subject: Hello", "Hi there", "bm90ZXM=" }, mail.Contains),
			Example.Send(null, "to@example.org", "me@example.org", "", "", "") == 0,
			Example.Send("localhost", null, "", "", "", null) == -1,
			Example.Send("localhost", "", "me@example.org", "", "", null) == 1
		};
		int passed = Array.FindAll(checks, ok => ok).Length;
		Console.WriteLine(passed + " passed, " + (checks.Length - passed) + " failed");
		return passed == checks.Length ? 0 : 1;
	}
}
