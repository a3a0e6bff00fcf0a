// Stand-in for I2 Localization's ScriptLocalization, which no registry serves: it looks a term up in
// the language data file that ships with the game scripts (Localization/English.txt, one
// "Term<TAB>Text" a line). A term the file lacks reads as null, as the library gives for it.
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
    public static class ScriptLocalization
    {
        private static Dictionary<string, string> _terms;

        public static string Get(string term)
        {
            if (_terms == null)
            {
                _terms = new Dictionary<string, string>();
                foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization", "English.txt")))
                {
                    var tab = line.IndexOf('\t');
                    if (tab > 0) _terms[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            }
            return _terms.TryGetValue(term, out var text) ? text : null;
        }
    }
}
