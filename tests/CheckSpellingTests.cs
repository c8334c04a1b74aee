/*
 * Drives the Check Spelling dialog through its buttons, checking the document text and the
 * editor's selection after each step. Check clicks the first Tools item and expects exactly one
 * form owned by the editor's form, which is taken as the dialog. The first test walks three
 * misspelled words with Change, Ignore and Change, then expects the completion message and a
 * disabled Ignore. The second expects a correct document to report completion at once, with Change
 * disabled and the text untouched.
 */
using System.Linq;
using System.Windows.Forms;
using Aspose.Editor;
using Xunit;

public class CheckSpellingTests
{
	private static Button Button(Form dialog, string text)
	{
		// Single fails the test unless exactly one button has that text.
		return dialog.Controls.OfType<Button>().Single(b => b.Text == text);
	}

	// Runs Tools > Check Spelling and returns the dialog it opens.
	private static Form Check(EditorControl editor)
	{
		Host.ToolsItem(editor, 0).PerformClick();
		return Assert.Single(editor.FindForm().OwnedForms);
	}

	[Fact]
	public void DialogWalksAndChangesTheMisspelledWords()
	{
		EditorControl editor = Host.Open("Ths is a tst of the speling checker.");
		using (editor.FindForm())
		{
			Form dialog = Check(editor);
			ListBox suggestions = dialog.Controls.OfType<ListBox>().Single();
			// "Ths" at offset 0, length 3, must be selected as soon as the dialog opens.
			Assert.Equal(new[] { 0, 3 }, new[] { editor.Selection.Range.Start, editor.Selection.Range.Length });

			suggestions.SelectedItem = "This";
			Button(dialog, "Change").PerformClick();
			Assert.Equal("This is a tst of the speling checker.", editor.Document.GetRange().Text);
			// "Ths" (3 letters) became "This" (4), so "tst" moves from 9 to 10 and is selected
			// with length 3.
			Assert.Equal(new[] { 10, 3 }, new[] { editor.Selection.Range.Start, editor.Selection.Range.Length });

			Button(dialog, "Ignore").PerformClick();
			// Ignore leaves "tst" unchanged and moves on. "speling" starts at 21 in "This is a tst
			// of the speling", and it is 7 letters long.
			Assert.Equal(new[] { 21, 7 }, new[] { editor.Selection.Range.Start, editor.Selection.Range.Length });

			suggestions.SelectedItem = "spelling";
			Button(dialog, "Change").PerformClick();
			Assert.Equal("This is a tst of the spelling checker.", editor.Document.GetRange().Text);
			// No misspelled word is left after "speling", so the dialog must report completion and
			// turn Ignore off.
			Assert.Contains(dialog.Controls.OfType<Label>(), l => l.Text.Contains("complete"));
			Assert.False(Button(dialog, "Ignore").Enabled);
		}
	}

	[Fact]
	public void CorrectDocumentIsCompleteAtOnce()
	{
		EditorControl editor = Host.Open("All of it is right.");
		using (editor.FindForm())
		{
			Form dialog = Check(editor);
			Assert.Contains(dialog.Controls.OfType<Label>(), l => l.Text.Contains("complete"));
			// With no word found there are no suggestions, so Change is disabled as well.
			Assert.False(Button(dialog, "Change").Enabled);
			Assert.Equal("All of it is right.", editor.Document.GetRange().Text);
		}
	}
}
