/*
 * Tests what installing the adapter adds to the editor: the commands, one tool bar of two buttons,
 * and a Tools menu whose first item is Check Spelling on F7. Other tests check that the Tools menu
 * is placed among the host's menus, that the static switches choose what is installed, and that no
 * document or a read-only document disables both commands. The switch test restores every switch
 * to true in finally, because the switches are static and later tests expect the defaults. The
 * desktop test checks only the command names and never shows a form.
 */
using System.Linq;
using System.Windows.Forms;
using Aspose.Editor;
using Aspose.Editor.Client;
using Xunit;

public class InstallTests
{
	[Fact]
	public void InstallsCommandsToolBarAndToolsMenu()
	{
		EditorControl editor = Host.Open("Some text.");
		using (editor.FindForm())
		{
			ToolBar bar = Assert.IsType<StandardToolBar>(Assert.Single(editor.Bars.Tools));
			Assert.Equal(2, bar.Buttons.Count);
			// The second button is pushed because checking as you type is on by default.
			Assert.True(bar.Buttons[1].Pushed);
			Assert.Equal("&Tools", editor.Bars.Menu.GetItemAt(0).Text);
			Assert.Equal("Check &Spelling", Host.ToolsItem(editor, 0).Text);
			Assert.Equal(Shortcut.F7, Host.ToolsItem(editor, 0).Shortcut);
			Assert.True(Host.ToolsItem(editor, 0).Enabled);
			Assert.Equal("Check Spelling &Automatically", Host.ToolsItem(editor, 1).Text);
			Assert.True(Host.ToolsItem(editor, 1).Checked);
		}
	}

	[Fact]
	public void DesktopPlugInInstallsTheSameCommands()
	{
		using (EditorControl editor = new EditorControl())
		{
			editor.Document = new Document("Some text.");
			new Aspose.Editor.Desktop.KeyotiRapidSpellAdapter(editor);
			// The names are compared after being joined in the order the dictionary gives its
			// keys.
			Assert.Equal("Check &Spelling,Check Spelling &Automatically", string.Join(",", editor.Commands.Keys));
		}
	}

	/// <summary>
	/// With both parts installed but checking as you type off by default, the second command must
	/// exist and must not be pushed. With nothing installed there must be no commands at all.
	/// </summary>
	[Theory]
	[InlineData(true, false, true, "Check &Spelling")]
	[InlineData(false, true, true, "Check Spelling &Automatically")]
	[InlineData(false, false, true, "")]
	[InlineData(true, true, false, "Check &Spelling,Check Spelling &Automatically")]
	public void SwitchesChooseWhatIsInstalled(bool dialog, bool asYouType, bool enabledByDefault, string commands)
	{
		KeyotiRapidSpellAdapter.IsInstallSpellDialog = dialog;
		KeyotiRapidSpellAdapter.IsInstallSpellAsYouType = asYouType;
		KeyotiRapidSpellAdapter.IsSpellAsYouTypeEnabledByDefault = enabledByDefault;
		try
		{
			EditorControl editor = Host.Open("Some text.");
			using (editor.FindForm())
			{
				Assert.Equal(commands, string.Join(",", editor.Commands.Keys));
				// Host.Open adds no menus of its own here, so one tool bar and one top-level menu
				// (Tools) are expected whenever something is installed, and neither when nothing
				// is.
				Assert.Equal(commands == "" ? 0 : 1, editor.Bars.Tools.Length);
				Assert.Equal(commands == "" ? 0 : 1, editor.Bars.Menu.ItemCount);
				if (asYouType)
					Assert.Equal(enabledByDefault, editor.Commands["Check Spelling &Automatically"].IsPushed);
			}
		}
		finally
		{
			// Restored even if an assertion fails, so that the tests which follow start from the
			// defaults.
			KeyotiRapidSpellAdapter.IsInstallSpellDialog = true;
			KeyotiRapidSpellAdapter.IsInstallSpellAsYouType = true;
			KeyotiRapidSpellAdapter.IsSpellAsYouTypeEnabledByDefault = true;
		}
	}

	[Theory]
	[InlineData("&File,&Tools,&Help")]
	[InlineData("&File,&Help")]
	public void ToolsMenuIsFoundOrPutBeforeHelp(string menus)
	{
		// Host adds the given menus before installing. An existing Tools menu must be reused
		// rather than duplicated, and a missing one must go before Help. Either way the result is
		// File, Tools, Help, with two items under Tools.
		EditorControl editor = Host.Open("Some text.", menus.Split(','));
		using (editor.FindForm())
		{
			Assert.Equal("&File,&Tools,&Help", string.Join(",", editor.Bars.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text)));
			Assert.Equal(2, editor.Bars.Menu.GetItemAt(1).MenuItems.Count);
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NoDocumentOrReadOnlyDisablesBothCommands(bool hasDocument)
	{
		// A null text leaves the editor without a document. With a document, read-only is set
		// instead.
		EditorControl editor = Host.Open(hasDocument ? "Ths is wrng." : null);
		using (Form form = editor.FindForm())
		{
			editor.Options.IsReadOnly = hasDocument;
			// Menu items are enabled or disabled only on the editor's timer, so Idle is awaited
			// first.
			Host.Idle();
			Assert.False(Host.ToolsItem(editor, 0).Enabled);
			Assert.False(Host.ToolsItem(editor, 1).Enabled);
			Host.ToolsItem(editor, 0).PerformClick();
			// Clicking the disabled item must open no dialog.
			Assert.Empty(form.OwnedForms);
		}
	}
}
