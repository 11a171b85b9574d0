using System;
using System.IO;

/// <summary>Begins with the Start scene, then reads commands, one a line, from the named file or standard input.</summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start();
		using (var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In)
		{
			string line;
			while ((line = input.ReadLine()) != null) Host.Run(line);
		}
		Host.Quit();
	}
}
