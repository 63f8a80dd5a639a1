// Replacement for the PreviewLabs.PlayerPrefs plug-in: int values kept in memory, written by Flush to a
// text file in the working directory (one "key=value" a line) and read back from it on first use, so
// that settings and unlocked levels survive a restart. GetInt of a missing key is 0.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		public const string file = "playerprefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1]);
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void Flush() => File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
	}
}
