// Stand-in for the Aspose.Editor host (not the real product): the editor control with only what the
// Keyoti RapidSpell Adapter, the example and the tests use.
using System;
using System.Windows.Forms;

namespace Aspose.Editor
{
	public class EditorControl : UserControl
	{
		private Document mDocument;
		private readonly Timer mTimer = new Timer();

		public EditorControl()
		{
			Options = new Options();
			Commands = new Commands(this);
			Selection = new Selection(this);
			ActiveView = new DocumentView(this);
			Controls.Add(ActiveView);
			Bars = new Bars(this);
			ContextMenu = new ContextMenu();
			mTimer.Interval = 200;
			mTimer.Tick += OnTick;
			mTimer.Start();
		}

		public event EventHandler Idle;
		public event EventHandler DocumentChanged;
		public event EventHandler<ContentChangedEventArgs> ContentChanged;
		public event EventHandler<AttributesChangedEventArgs> AttributesChanged;

		public DocumentView ActiveView { get; private set; }
		public Commands Commands { get; private set; }
		public Bars Bars { get; private set; }
		public Options Options { get; private set; }
		public Selection Selection { get; private set; }

		public Document Document
		{
			get { return mDocument; }
			set
			{
				if (mDocument != null)
					mDocument.Changed -= OnDocumentContentChanged;
				mDocument = value;
				Selection.Range = value == null ? null : new Range(value, 0, 0);
				if (value != null)
					value.Changed += OnDocumentContentChanged;
				ActiveView.UpdateExtent();
				if (DocumentChanged != null)
					DocumentChanged(this, EventArgs.Empty);
			}
		}

		private void OnDocumentContentChanged(object sender, EventArgs e)
		{
			Range selection = Selection.Range;
			selection.Start = Math.Min(selection.Start, mDocument.Text.Length);
			selection.Length = Math.Min(selection.Length, mDocument.Text.Length - selection.Start);
			ActiveView.UpdateExtent();
			if (ContentChanged != null)
				ContentChanged(this, new ContentChangedEventArgs());
		}

		internal void OnAttributesChanged()
		{
			if (AttributesChanged != null)
				AttributesChanged(this, new AttributesChangedEventArgs());
		}

		private void OnTick(object sender, EventArgs e)
		{
			foreach (Command command in Commands.Values)
				command.Update();
			if (Idle != null)
				Idle(this, EventArgs.Empty);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			foreach (Command command in Commands.Values)
				if (command.Shortcut != Shortcut.None && (Keys)command.Shortcut == keyData)
				{
					command.Execute();
					return true;
				}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			mTimer.Dispose();
			base.Dispose(disposing);
		}
	}

	public class ContentChangedEventArgs : EventArgs { }

	public class AttributesChangedEventArgs : EventArgs { }

	public class Options
	{
		public bool IsReadOnly { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class PluginClassAttribute : Attribute
	{
		public PluginClassAttribute(string name, string description) { }
	}
}
