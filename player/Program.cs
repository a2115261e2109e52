using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace Player
{
	// The start: does the host's part (Unity's), then reads typed commands, one a line.
	public static class Program
	{
		public static int Main(string[] args)
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			int nData = Array.IndexOf(args, "--data");
			string strBase = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
			string strData = nData >= 0 && nData + 1 < args.Length ? args[nData + 1] : strBase != "" ? Path.Combine(strBase, "GameData") : "data";
			Session pSession = new Session(strData);
			string strLine;
			int nErrors = 0;
			while ((strLine = Console.ReadLine()) != null)
			{
				Console.Write(pSession.Execute(strLine));
				// what the scripts threw during the command, each distinct one once with its count
				foreach (var g in EngineHost.Errors.Skip(nErrors).GroupBy(e => e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim()))
					Console.WriteLine("script error (x" + g.Count() + ") " + g.Key);
				nErrors = EngineHost.Errors.Count;
				if (strLine.Trim() == "quit" || Application.quitRequested)
					break;
			}
			return 0;
		}
	}
}
