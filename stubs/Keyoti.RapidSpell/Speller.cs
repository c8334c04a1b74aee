// Replacement for Keyoti RapidSpell Desktop (not the real product): the spelling work that the dialog and
// the as-you-type checker share, handed on to WeCantSpell.Hunspell with Debian's hunspell-en-us dictionary.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WeCantSpell.Hunspell;

namespace Keyoti.RapidSpell
{
	internal static class Speller
	{
		private const string DictionaryPath = "/usr/share/hunspell/en_US.dic";
		private static WordList sWords;

		private static WordList Words
		{
			get { return sWords ?? (sWords = WordList.CreateFromFiles(DictionaryPath)); }
		}

		// Words are runs of letters, with inner apostrophes.
		internal static IEnumerable<Match> Misspelled(string text)
		{
			return Regex.Matches(text, @"\p{L}+(?:'\p{L}+)*").Cast<Match>().Where(word => !Words.Check(word.Value));
		}

		internal static string[] Suggest(string word)
		{
			return Words.Suggest(word).ToArray();
		}
	}
}
