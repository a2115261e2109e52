// Stand-in for the game studio's servers that WWW reaches (the score server, the version page, the ad info page): each answers from a plain file in the data folder.
// The score server keeps scores.txt, one row a line "gametype id score level [name]" (gametype 0 chase, 1 mission; rows of other players may be written there by hand):
// mode 2 posts the player's score, mode 4 answers the top rows with their ranks and the player's own row, mode 6 the rows of the friends the form lists and the top rows.
// The pages are known by their host and the start of their file's name (gamescore_..., calvilio_unity_gamever.php, calvilio_intadinfo_...).
// The version page answers the text of version.txt, the ad info page that of adinfo.txt. Without its file a server is down: its requests fail, as any other host's do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace StudioServers
{
	public static class Servers
	{
		public const string ScoresFile = "scores.txt", VersionFile = "version.txt", AdInfoFile = "adinfo.txt";
		// each page: its host, the start of its file's name, the file that answers it
		static readonly (string Host, string File, string Answers)[] pages = {
			("https://www.game-host.example/", "gamescore_", ScoresFile),
			("https://studio.example/", "calvilio_unity_gamever.php", VersionFile),
			("https://ads.example/", "calvilio_intadinfo_", AdInfoFile) };

		static string PathOf(string file) => Path.Combine(UnityEngine.Application.persistentDataPath, file);

		/// <summary>The page's reply to a request (url and the form's fields), or null when nothing answers it.</summary>
		public static string Answer(string url, IList<KeyValuePair<string, string>> form)
		{
			string page = url.Split('?')[0];
			string file = pages.Where(p => page.StartsWith(p.Host) && Path.GetFileName(page).StartsWith(p.File)).Select(p => p.Answers).FirstOrDefault();
			if (file == null || !File.Exists(PathOf(file)))
				return null;
			return file == ScoresFile ? Scores(form ?? new List<KeyValuePair<string, string>>()) : File.ReadAllText(PathOf(file)).Trim();
		}

		class Row { public string Type, Id, Name; public long Score; public int Level; }

		static string Scores(IList<KeyValuePair<string, string>> form)
		{
			// a field sent more than once (the game reuses its forms) counts with its last value
			Func<string, string> field = k => form.LastOrDefault(kv => kv.Key == k).Value ?? "";
			List<Row> rows = File.ReadAllLines(PathOf(ScoresFile)).Select(l => l.Split(' ', 5, StringSplitOptions.RemoveEmptyEntries)).Where(p => p.Length >= 4)
				.Select(p => new Row { Type = p[0], Id = p[1], Score = long.Parse(p[2]), Level = int.Parse(p[3]), Name = p.Length > 4 ? p[4].Trim() : "" }).ToList();
			string type = field("gametype"), me = field("uid") != "0" && field("uid") != "" ? field("uid") : field("installid");
			if (field("mode") == "2")
			{
				// a posted score: the player's row keeps the best score, with the levels and name sent
				Row mine = rows.FirstOrDefault(r => r.Type == type && r.Id == me);
				if (mine == null)
					rows.Add(mine = new Row { Type = type, Id = me });
				mine.Score = Math.Max(mine.Score, long.Parse(field("score")));
				mine.Level = int.Parse(field("complevels"));
				mine.Name = field("name");
				File.WriteAllLines(PathOf(ScoresFile), rows.Select(r => (r.Type + " " + r.Id + " " + r.Score + " " + r.Level + " " + r.Name).Trim()));
				return "0";
			}
			if (field("mode") != "4" && field("mode") != "6")
				return null;
			List<Row> ranked = rows.Where(r => r.Type == type).OrderByDescending(r => r.Score).ToList();
			int at = ranked.FindIndex(r => r.Id == me);
			List<string> reply = new List<string> { "0", at < 5 ? "1" : "0" };
			if (field("mode") == "6")
			{
				// the rows of the friends the form lists, "id score level rank" (ranked among them)
				List<string> friends = field("friendsid").Split(',', StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
				reply.AddRange(ranked.Where(r => friends.Contains(r.Id)).Select((r, i) => r.Id + " " + r.Score + " " + r.Level + " " + (i + 1)));
			}
			// the top rows, "id score level rank name": the top 5 when the player is among them (or has no row); else the top 3, the row just above the player's and the player's
			List<Row> top = at < 5 ? ranked.Take(5).ToList() : ranked.Take(3).Concat(ranked.Skip(at - 1).Take(2)).ToList();
			reply.AddRange(top.Select(r => r.Id + " " + r.Score + " " + r.Level + " " + (ranked.IndexOf(r) + 1) + " " + (r.Name == "" ? "Player" : r.Name.Replace(' ', '_'))));
			return string.Join(Environment.NewLine, reply);
		}
	}
}
