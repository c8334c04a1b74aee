// Stand-in for the Aspose.Editor host (not the real product): the view that draws the document in one
// fixed-pitch font, with its selection and caret, and takes typing and clicks. Geometry is in document
// coordinates, pixels from the text's top left.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aspose.Editor
{
	public class DocumentView : ScrollableControl
	{
		private readonly EditorControl mEditor;
		private float mCharWidth;

		internal DocumentView(EditorControl editor)
		{
			mEditor = editor;
			Dock = DockStyle.Fill;
			AutoScroll = true;
			BackColor = SystemColors.Window;
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			Font = new Font(FontFamily.GenericMonospace, 10f);
		}

		private string DocumentText
		{
			get { return mEditor.Document == null ? string.Empty : mEditor.Document.Text; }
		}

		private float Ascent
		{
			get { return Font.Height * Font.FontFamily.GetCellAscent(Font.Style) / (float)Font.FontFamily.GetLineSpacing(Font.Style); }
		}

		public RectangleF Window
		{
			get { return new RectangleF(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height); }
		}

		public void GetGlyphMeasurements(int index, out RectangleF bounds, out float ascent, out float height, out float descent)
		{
			string before = DocumentText.Substring(0, Math.Min(index, DocumentText.Length));
			int line = before.Split('\n').Length - 1;
			int column = before.Length - before.LastIndexOf('\n') - 1;
			bounds = new RectangleF(column * mCharWidth, line * Font.Height, mCharWidth, Font.Height);
			ascent = Ascent;
			height = Font.Height;
			descent = height - ascent;
		}

		public int GetGlyphOffset(PointF point)
		{
			string[] lines = DocumentText.Split('\n');
			int line = Math.Max(0, Math.Min(lines.Length - 1, (int)Math.Floor(point.Y / Font.Height)));
			int index = 0;
			for (int n = 0; n < line; ++n)
				index += lines[n].Length + 1;
			return index + Math.Max(0, Math.Min(lines[line].Length, (int)Math.Floor(point.X / mCharWidth)));
		}

		public Rectangle PointToClient(RectangleF rect)
		{
			rect.Offset(AutoScrollPosition);
			return Rectangle.Round(rect);
		}

		public RectangleF ClientToPoint(Rectangle rect)
		{
			rect.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			return rect;
		}

		private RectangleF GetGlyphBounds(int index)
		{
			RectangleF bounds;
			float ascent, height, descent;
			GetGlyphMeasurements(index, out bounds, out ascent, out height, out descent);
			return bounds;
		}

		internal void UpdateExtent()
		{
			int columns = 0;
			string[] lines = DocumentText.Split('\n');
			foreach (string line in lines)
				columns = Math.Max(columns, line.Length + 1);
			AutoScrollMinSize = new Size((int)(columns * mCharWidth), lines.Length * Font.Height);
			Invalidate();
		}

		internal void ScrollIntoView(int index)
		{
			RectangleF caret = GetGlyphBounds(index);
			if (!Window.Contains(caret))
				AutoScrollPosition = new Point((int)caret.X - ClientSize.Width / 2, (int)caret.Y - ClientSize.Height / 2);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
				mCharWidth = graphics.MeasureString(new string('m', 100), Font, PointF.Empty, StringFormat.GenericTypographic).Width / 100;
			base.OnFontChanged(e);
			UpdateExtent();
			mEditor.OnAttributesChanged();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			Range selection = mEditor.Selection.Range;
			if (selection != null)
			{
				for (int n = selection.Start; n < selection.Start + selection.Length; ++n)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, GetGlyphBounds(n));
				RectangleF caret = GetGlyphBounds(selection.Start + selection.Length);
				e.Graphics.DrawLine(Pens.Black, caret.X, caret.Top, caret.X, caret.Bottom);
			}
			// Each character in its own cell, so that the text stands where the geometry says.
			string[] lines = DocumentText.Split('\n');
			for (int n = 0; n < lines.Length; ++n)
				if (Window.IntersectsWith(new RectangleF(0, n * Font.Height, AutoScrollMinSize.Width, Font.Height)))
					for (int column = 0; column < lines[n].Length; ++column)
						e.Graphics.DrawString(lines[n][column].ToString(), Font, Brushes.Black, column * mCharWidth, n * Font.Height, StringFormat.GenericTypographic);
			base.OnPaint(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			Range selection = mEditor.Selection.Range;
			char key = e.KeyChar;
			if (selection == null || mEditor.Options.IsReadOnly || (key < ' ' && key != '\b' && key != '\r'))
				return;
			if (key == '\b' && selection.Length == 0 && selection.Start > 0)
			{
				selection.Start -= 1;
				selection.Length = 1;
			}
			selection.Text = key == '\b' ? string.Empty : key == '\r' ? "\n" : key.ToString();
			selection.Start += selection.Length;
			selection.Length = 0;
			mEditor.Selection.ScrollIntoView();
		}

		// A right mouse down clears the editor's context menu before the plug-ins fill it; Windows Forms
		// shows it then, as the editor's own.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if (e.Button == MouseButtons.Right)
				mEditor.ContextMenu.MenuItems.Clear();
			else if (mEditor.Selection.Range != null)
			{
				mEditor.Selection.Range.Start = GetGlyphOffset(ClientToPoint(new Rectangle(e.Location, Size.Empty)).Location);
				mEditor.Selection.Range.Length = 0;
				Invalidate();
			}
			base.OnMouseDown(e);
		}
	}
}
