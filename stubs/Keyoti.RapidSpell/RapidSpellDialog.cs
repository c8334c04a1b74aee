// Replacement for Keyoti RapidSpell Desktop (not the real product): the spell check dialog, and the
// coupler that holds a dialog and an as-you-type checker.
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
	public class RapidSpellDialog : Component
	{
		public bool TopMost { get; set; }
		public Control Parent { get; set; }
		public ISpellCheckableTextComponent ThirdPartyTextComponentToCheck { get; set; }

		// Opens a non-modal dialog that walks the misspelled words of the text from its start.
		public void Check()
		{
			ISpellCheckableTextComponent box = ThirdPartyTextComponentToCheck;
			Form form = new Form();
			form.Text = "Check Spelling";
			form.TopMost = TopMost;
			ListBox suggestions = new ListBox();
			suggestions.Dock = DockStyle.Fill;
			Label label = new Label();
			label.Dock = DockStyle.Top;
			Button change = new Button();
			change.Text = "Change";
			change.Dock = DockStyle.Bottom;
			Button ignore = new Button();
			ignore.Text = "Ignore";
			ignore.Dock = DockStyle.Bottom;
			form.Controls.AddRange(new Control[] { suggestions, label, change, ignore });

			Match word = null;
			int position = 0;
			MethodInvoker next = delegate
			{
				word = Speller.Misspelled(box.Text).FirstOrDefault(m => m.Index >= position);
				suggestions.Items.Clear();
				ignore.Enabled = word != null;
				if (word == null)
					label.Text = "The spelling check is complete.";
				else
				{
					box.SelectionStart = word.Index;
					box.SelectionLength = word.Length;
					box.ScrollToCaret();
					label.Text = "Not in dictionary: " + word.Value;
					suggestions.Items.AddRange(Speller.Suggest(word.Value));
					if (suggestions.Items.Count > 0)
						suggestions.SelectedIndex = 0;
				}
				change.Enabled = suggestions.Items.Count > 0;
			};
			change.Click += delegate
			{
				string replacement = (string)suggestions.SelectedItem;
				box.SelectedText = replacement;
				position = word.Index + replacement.Length;
				next();
			};
			ignore.Click += delegate
			{
				position = word.Index + word.Length;
				next();
			};
			next();
			form.Show(Parent == null ? null : Parent.FindForm());
		}
	}

	public class RapidSpellAYTDialogCoupler
	{
		public RapidSpellDialog RapidSpellDialog { get; set; }
		public RapidSpellAsYouType RapidSpellAsYouType { get; set; }
	}
}
