/*
 * Tests the as-you-type checker by what the view shows, not by asking the checker. RedPixels
 * renders the editor's view to a bitmap and counts strongly red pixels between two character
 * positions of the first line. One test expects a misspelled word underlined and a correct one
 * not, and no underline after the second Tools item is clicked and its check mark is cleared. The
 * other fakes right mouse downs on the view and expects suggestions only over a misspelled word,
 * with a clicked suggestion replacing that word in the document.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Editor;
using Xunit;

public class AsYouTypeTests
{
	// Red pixels of the painted view between two characters of the first line.
	private static int RedPixels(EditorControl editor, int from, int to)
	{
		DocumentView view = editor.ActiveView;
		RectangleF start, end;
		float ascent, height, descent;
		// Only the x of each glyph's bounds is used. The height from the second call sets how many
		// rows are scanned.
		view.GetGlyphMeasurements(from, out start, out ascent, out height, out descent);
		view.GetGlyphMeasurements(to, out end, out ascent, out height, out descent);
		int count = 0;
		using (Bitmap bitmap = new Bitmap(view.Width, view.Height))
		{
			view.DrawToBitmap(bitmap, new Rectangle(Point.Empty, view.Size));
			// Columns run from the left edge of the from glyph up to, but not including, the left
			// edge of the to glyph. For example, 0 to 4 spans the four letters of "Wrld" and stops
			// before the space. Rows cover twice the line height from the view's top, so the
			// underline drawn below the first line's baseline is inside. Glyph bounds are in
			// document coordinates, so this matches the bitmap only while the view is not
			// scrolled.
			for (int x = (int)start.X; x < end.X; ++x)
				for (int y = 0; y < 2 * height; ++y)
				{
					Color c = bitmap.GetPixel(x, y);
					// A loose colour test, so that antialiased pixels of the red pen still count
					// and black text does not.
					if (c.R > 200 && c.G < 80 && c.B < 80)
						++count;
				}
		}
		return count;
	}

	[Fact]
	public void UnderlinesMisspelledWordsUntilTurnedOff()
	{
		EditorControl editor = Host.Open("Wrld hello");
		using (editor.FindForm())
		{
			// "Wrld" must be underlined. Positions 5 to 10 cover "hello", which must not be.
			Assert.NotEqual(0, RedPixels(editor, 0, 4));
			Assert.Equal(0, RedPixels(editor, 5, 10));

			Host.ToolsItem(editor, 1).PerformClick();
			// The check mark and the underlines follow the switch only after the editor's timer
			// has ticked, so Idle is awaited before both are read.
			Host.Idle();
			Assert.False(Host.ToolsItem(editor, 1).Checked);
			Assert.Equal(0, RedPixels(editor, 0, 4));
		}
	}

	[Fact]
	public void RightClickOffersSuggestionsThatReplaceTheWord()
	{
		EditorControl editor = Host.Open("Helo world");
		using (editor.FindForm())
		{
			MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
			// OnMouseDown is protected, so it is called by reflection. At x 60 on the first line
			// the click is expected to fall past "Helo", and no suggestions may reach the context
			// menu.
			mouseDown.Invoke(editor.ActiveView, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 60, 5, 0) });
			Assert.Empty(editor.ContextMenu.MenuItems);

			mouseDown.Invoke(editor.ActiveView, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 10, 5, 0) });
			// Over "Helo" the menu is expected to start with a separator, so item 1 is the first
			// suggestion.
			Assert.Equal("-", editor.ContextMenu.MenuItems[0].Text);
			string suggestion = editor.ContextMenu.MenuItems[1].Text;
			editor.ContextMenu.MenuItems[1].PerformClick();
			// Only the word's span is replaced, so " world" must follow the suggestion unchanged.
			Assert.Equal(suggestion + " world", editor.Document.GetRange().Text);
		}
	}
}
