// Stand-in for the image editor the palette hands documents to (a host program, not part of this
// source): each start appends what it was handed, one line, to Editor.log beside itself.
using System;
using System.IO;

internal static class Program
{
	private static void Main(string[] args)
	{
		File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Editor.log"), string.Join(" ", args) + Environment.NewLine);
	}
}
