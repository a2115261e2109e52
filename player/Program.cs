using System;

namespace Player
{
	// The start: does the host's part (Unity's), then reads typed commands.
	public static class Program
	{
		public static int Main(string[] args)
		{
			string sLine;
			while ((sLine = Console.ReadLine()) != null)
			{
				if (sLine.Trim() == "quit")
					break;
			}
			return 0;
		}
	}
}
