// Stand-in for the Aspose.Editor host (not the real product): the document, its ranges and the selection.
using System;

namespace Aspose.Editor
{
	public class Document
	{
		public Document(string text)
		{
			Text = text;
		}

		internal string Text { get; private set; }

		internal event EventHandler Changed;

		public Range GetRange()
		{
			return new Range(this, 0, Text.Length);
		}

		internal void Replace(int start, int length, string text)
		{
			Text = Text.Remove(start, length).Insert(start, text);
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class Range
	{
		private readonly Document mDocument;

		internal Range(Document document, int start, int length)
		{
			mDocument = document;
			Start = start;
			Length = length;
		}

		public int Start { get; set; }
		public int Length { get; set; }

		// Setting the text replaces this part of the document; the range then covers the new text.
		public string Text
		{
			get { return mDocument.Text.Substring(Start, Length); }
			set
			{
				int length = Length;
				Length = value.Length;
				mDocument.Replace(Start, length, value);
			}
		}
	}

	public class Selection
	{
		private readonly EditorControl mEditor;

		internal Selection(EditorControl editor)
		{
			mEditor = editor;
		}

		// The live selection: moving or replacing it acts on the editor.
		public Range Range { get; internal set; }

		public void ScrollIntoView()
		{
			mEditor.ActiveView.ScrollIntoView(Range.Start + Range.Length);
		}
	}
}
