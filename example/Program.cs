// The start: a form with an editor whose document is the file named on the command line, and the
// Keyoti RapidSpell Adapter installed into it as the host does.
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Editor;
using Aspose.Editor.Client;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		Form form = new Form();
		form.Text = "Keyoti RapidSpell Adapter example";
		EditorControl editor = new EditorControl();
		editor.Dock = DockStyle.Fill;
		// Line breaks become "\n" so that each break counts as one character in document offsets.
		editor.Document = new Document(args.Length > 0 ? File.ReadAllText(args[0]).Replace("\r\n", "\n") : string.Empty);
		form.Controls.Add(editor);
		form.Menu = editor.Bars.Menu;
		// The instance is not kept; the install attaches the adapter's handlers to the editor.
		new KeyotiRapidSpellAdapter(editor);
		Application.Run(form);
	}
}
