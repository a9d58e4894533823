// Example: mono example.exe server to from subject body attachment
using System;
using System.Text;

class Example
{
	/// <summary>
	/// Appends a NUL so native code gets a C string; null stays null, and fixed then yields a null
	/// pointer.
	/// </summary>
	static byte[] Bytes(string s)
	{
		return s == null ? null : Encoding.UTF8.GetBytes(s + "\0");
	}

	public static unsafe int Send(string server, string to, string from, string subject, string body, string att)
	{
		fixed (byte* a = Bytes(server), b = Bytes(to), c = Bytes(from), d = Bytes(subject), e = Bytes(body), f = Bytes(att))
			return Module.E_SendEmail((sbyte*)a, (sbyte*)b, (sbyte*)c, (sbyte*)d, (sbyte*)e, (sbyte*)f);
	}

	static void Main(string[] args)
	{
		// Pads or truncates to six arguments; missing ones become null rather than throwing.
		Array.Resize(ref args, 6);
		Console.WriteLine(Send(args[0], args[1], args[2], args[3], args[4], args[5]));
	}
}
