using System;
using System.Threading;
using System.Windows.Forms;
using Aspose.Editor;
using Aspose.Editor.Client;
using Xunit;

// The plug-in's switches are static: the tests that set them must not run beside others.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part, as the example does: a shown form with an editor, the plug-in installed.
static class Host
{
	public static EditorControl Open(string text, params string[] menus)
	{
		Form form = new Form();
		EditorControl editor = new EditorControl();
		editor.Dock = DockStyle.Fill;
		// A null text leaves the editor without a document, which
		// NoDocumentOrReadOnlyDisablesBothCommands relies on.
		if (text != null)
			editor.Document = new Document(text);
		foreach (string menu in menus)
			editor.Bars.Menu.AddItem(new MenuItem(menu));
		form.Controls.Add(editor);
		form.Menu = editor.Bars.Menu;
		new KeyotiRapidSpellAdapter(editor);
		form.Show();
		// The form must be shown and idle before the tests read command states, which only the
		// timer updates.
		Idle();
		return editor;
	}

	// Lets the editor's Idle run, as the message loop would.
	public static void Idle()
	{
		// The editor's timer ticks every 200 ms, so 700 ms gives it about three ticks.
		DateTime until = DateTime.Now.AddMilliseconds(700);
		while (DateTime.Now < until)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// Item 0 is Check Spelling and item 1 the automatic check. Null means no Tools menu.
	/// </summary>
	public static MenuItem ToolsItem(EditorControl editor, int index)
	{
		foreach (MenuItem menu in editor.Bars.Menu.MenuItems)
			if (menu.Text == "&Tools")
				return menu.MenuItems[index];
		return null;
	}
}
