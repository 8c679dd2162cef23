// Stand-in for the localization plug-in: Language.Get reads `key=value` lines from
// Resources/Languages/<EN|NL>.txt beside the app; a missing key returns the key. The language is
// the device's (LANG): Dutch gives NL, anything else EN.
using System;
using System.Collections.Generic;
using System.IO;

public enum LanguageCode { EN, NL }

public static class Language
{
	static Dictionary<LanguageCode, Dictionary<string, string>> tables = new Dictionary<LanguageCode, Dictionary<string, string>>();

	public static LanguageCode CurrentLanguage()
	{
		var lang = Environment.GetEnvironmentVariable("LANG") ?? "";
		return lang.StartsWith("nl", StringComparison.OrdinalIgnoreCase) ? LanguageCode.NL : LanguageCode.EN;
	}

	public static string Get(string key)
	{
		var code = CurrentLanguage();
		Dictionary<string, string> table;
		if (!tables.TryGetValue(code, out table))
		{
			table = new Dictionary<string, string>();
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", "Languages", code + ".txt");
			foreach (var line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) table[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
			tables[code] = table;
		}
		string value;
		return table.TryGetValue(key, out value) ? value : key;
	}
}
