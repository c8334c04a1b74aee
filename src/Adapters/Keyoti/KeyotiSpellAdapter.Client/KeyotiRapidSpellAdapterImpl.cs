/*
 * Connects the editor control to the RapidSpell checkers by acting as a text box. It implements
 * the dialog checker's text-component interface and the as-you-type interface, and it answers
 * text, selection and geometry queries from the editor's document and active view. The constructor
 * registers commands, a toolbar and Tools menu entries for whichever checkers are installed, and
 * couples the two when both are present. Editor content and attribute changes are counted as they
 * arrive and replayed on Idle as TextChanged and FormatChanged. View events are forwarded with
 * this object as the sender. Release unhooks all handlers and clears the editor reference, after
 * which the Editor property throws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Keyoti.RapidSpell;
using Keyoti.RapidSpell.Event;

namespace Aspose.Editor.Client
{
	/// <summary>
	/// One instance serves as the checked component for both the dialog checker and the as-you-type
	/// checker, so both read the same document and selection.
	/// </summary>
	internal class KeyotiRapidSpellAdapterImpl : ISpellCheckableTextComponent, IAYTTextBox
	{
		private EditorControl mEditor;
		private RapidSpellDialog mRapidSpellDialog;
		private RapidSpellAsYouType mRapidSpellAsYouType;
		private RapidSpellAYTDialogCoupler mRapidSpellAYTDialogCoupler;
		/// <summary>
		/// Assigned only when as-you-type checking is installed, and otherwise stays false.
		/// </summary>
		private readonly bool mIsEnableSpellAsYouType;
		/// <summary>
		/// The view whose events are currently hooked. It is kept so that handlers can be removed
		/// from that same view after Editor.ActiveView has moved on.
		/// </summary>
		private DocumentView mView;

		/// <summary>
		/// Pending change counts, raised by editor events and drained one per Idle pass. For
		/// example, three ContentChanged events before an idle pass leave the count at 3, and that
		/// pass raises one TextChanged and leaves 2.
		/// </summary>
		private int mAttrChangeCount = 0;
		private int mContentChangeCount = 0;
		/// <summary>
		/// Last seen ActiveView.Window, which OnIdle compares to detect scrolling and resizing. It
		/// starts Empty, so the first idle pass with a real window reports a change.
		/// </summary>
		private RectangleF mWindow = RectangleF.Empty;

		/// <summary>
		/// Placeholder menus returned by the IAYTTextBox DefaultContextMenu and ContextMenuDefault
		/// properties.
		/// </summary>
		private readonly ContextMenu mDummyDefaultContextMenu = new ContextMenu();
		private readonly ContextMenu mDummyContextMenuDefault = new ContextMenu();

		/// <summary>
		/// Besides being display text with &amp; mnemonics, these strings are the keys used to look
		/// the commands up in Editor.Commands and to build the toolbar.
		/// </summary>
		public const string SpellDialogCommandName = "Check &Spelling";
		public const string SpellAsYouTypeCommandName = "Check Spelling &Automatically";

		public KeyotiRapidSpellAdapterImpl
			(EditorControl editorControl, bool isInstallSpellDialog,
			bool isInstallSpellAsYouType, bool isEnableSpellAsYouType)
		{
			// If neither checker is installed, the method returns before mEditor is stored. Every
			// later use of Editor then throws, and Release does nothing.
			if (!(isInstallSpellDialog || isInstallSpellAsYouType))
				return;

			// This must be stored before the Init calls, because each of them goes through the
			// Editor property.
			mEditor = editorControl;

			if (isInstallSpellDialog)
				InitSpellDialog();

			if (isInstallSpellAsYouType)
			{
				Editor.Idle += OnIdle;
				Editor.ContentChanged += OnContentChanged;
				Editor.AttributesChanged += OnAttributesChanged;

				// InitSpellAutomatic reads this field, so it has to be assigned before that call.
				mIsEnableSpellAsYouType = isEnableSpellAsYouType;

				InitSpellAutomatic();
			}

			// The coupler links the dialog and the as-you-type checker, so it needs both objects
			// to exist.
			if (isInstallSpellDialog && isInstallSpellAsYouType)
			{
				InitSpellCoupler();
			}

			// Given the early return above, this condition holds whenever execution reaches it.
			if (isInstallSpellDialog || isInstallSpellAsYouType)
			{
				Editor.DocumentChanged += OnDocumentChanged;

				InitCommands_Toolbars();
				InitCommands_Menus();

				// When a document is already loaded, view events are hooked now instead of waiting
				// for the next DocumentChanged.
				if (Editor.Document != null)
					OnDocumentChanged(this, EventArgs.Empty);
			}
		}

		public void Release()
		{
			if (mEditor != null)
			{
				mEditor.Idle -= OnIdle;
				mEditor.ContentChanged -= OnContentChanged;
				mEditor.AttributesChanged -= OnAttributesChanged;
				mEditor.DocumentChanged -= OnDocumentChanged;

				// This runs while mEditor is still set, because SetupEvents goes through the
				// Editor property.
				SetupEvents(false);

				mEditor = null;
			}
		}

		/// <summary>
		/// Returns null when no resource has the prefixed name. Callers then leave the command icon
		/// null.
		/// </summary>
		private static System.IO.Stream GetResourceStream(string resource)
		{
			System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			const string prefix = "KeyotiSpellAdapter.Client.";
			return thisExe.GetManifestResourceStream(prefix + resource);
		}
		private void InitSpellDialog()
		{
			Image temp = null;
			using (System.IO.Stream istream = GetResourceStream("RapidSpellDialog.gif"))
				if (istream != null)
					temp = Image.FromStream(istream);

			// F7 runs CheckSpelling. CanCheckSpelling disables the command when there is no
			// document or the editor is read-only.
			Editor.Commands.Add(SpellDialogCommandName, null, "Check spelling of the current document now.",
				Shortcut.F7, new CommandHandler(CheckSpelling), temp,
				new ConditionHandler(CanCheckSpelling));

			mRapidSpellDialog = new RapidSpellDialog();
			mRapidSpellDialog.TopMost = true;
			mRapidSpellDialog.Parent = Editor;
			// The dialog reads and replaces text through the ISpellCheckableTextComponent members
			// below. A replacement goes through SelectedText, because the Text setter ignores its
			// value.
			mRapidSpellDialog.ThirdPartyTextComponentToCheck = this;
		}
		private void InitSpellAutomatic()
		{
			Image temp = null;
			using (System.IO.Stream istream = GetResourceStream("RapidSpellAsYouType.gif"))
				if (istream != null)
					temp = Image.FromStream(istream);

			Editor.Commands.Add(SpellAsYouTypeCommandName, null,
				"Enables or disables automatic spell checking as text is typed.",
				Shortcut.None, new CommandHandler(ToggleCheckSpelling), temp,
				new ConditionHandler(CanCheckSpelling), new ConditionHandler(IsPushedCheckSpelling));

			mRapidSpellAsYouType = new RapidSpellAsYouType();
			mRapidSpellAsYouType.TextComponent = this;
			mRapidSpellAsYouType.CheckAsYouType = mIsEnableSpellAsYouType;
			// The checker's own suggestions menu is turned off. Suggestions arrive through
			// SpellContextMenuRequest and are merged into the editor's context menu.
			mRapidSpellAsYouType.ShowSuggestionsContextMenu = false;
			mRapidSpellAsYouType.ShowSuggestionsWhenTextIsSelected = true;
			mRapidSpellAsYouType.SpellContextMenuRequest += 
				new Keyoti.RapidSpell.SpellContextMenuRequestEventHandler(mRapidSpellAsYouType_SpellContextMenuRequest);
		}

		/// <summary>
		/// Puts a separator in front of the suggestion items and appends them all to the end of the
		/// editor's context menu. For example, two suggestions append three items: the separator,
		/// then the first and second suggestion.
		/// </summary>
		private void mRapidSpellAsYouType_SpellContextMenuRequest(object sender, SpellContextMenuEventArgs e)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList(e.MenuItems);
			temp.Insert(0, new System.Windows.Forms.MenuItem("-"));
			Editor.ContextMenu.MenuItems.AddRange(temp.ToArray(typeof(System.Windows.Forms.MenuItem)) as System.Windows.Forms.MenuItem[]);
		}

		private void InitSpellCoupler()
		{
			mRapidSpellAYTDialogCoupler = new RapidSpellAYTDialogCoupler();
			mRapidSpellAYTDialogCoupler.RapidSpellDialog = mRapidSpellDialog;
			mRapidSpellAYTDialogCoupler.RapidSpellAsYouType = mRapidSpellAsYouType;
		}

		private void InitCommands_Toolbars()
		{
			// Copies the existing toolbars and appends one more holding buttons for the installed
			// commands.
			System.Collections.ArrayList bars = new System.Collections.ArrayList(Editor.Bars.Tools);
			if (mRapidSpellDialog != null && mRapidSpellAsYouType != null)
				bars.Add(new StandardToolBar(Editor, new string[] { SpellDialogCommandName, SpellAsYouTypeCommandName }));
			else if (mRapidSpellDialog != null)
				bars.Add(new StandardToolBar(Editor, new string[] { SpellDialogCommandName }));
			else if (mRapidSpellAsYouType != null)
				bars.Add(new StandardToolBar(Editor, new string[] { SpellAsYouTypeCommandName }));

			Editor.Bars.Tools = bars.ToArray(typeof(Control)) as Control[];
		}

		private void InitCommands_Menus()
		{
			// The result is null unless the menu bar is a StandardMenuBar.
			StandardMenuBar menuBar = Editor.Bars.Menu as StandardMenuBar;

			MenuItem[] installMenus = null;
			if (mRapidSpellDialog != null && mRapidSpellAsYouType != null)
				installMenus = new MenuItem[]{
                    Editor.Commands[SpellDialogCommandName].GetMenuItem(),
                    Editor.Commands[SpellAsYouTypeCommandName].GetMenuItem()
                };
			else if (mRapidSpellDialog != null)
				installMenus = new MenuItem[] { Editor.Commands[SpellDialogCommandName].GetMenuItem() };
			else if (mRapidSpellAsYouType != null)
				installMenus = new MenuItem[] { Editor.Commands[SpellAsYouTypeCommandName].GetMenuItem() };
			// At least one checker exists here, because the constructor returns early when neither
			// is installed.
			Debug.Assert(installMenus != null);

			MenuItem parent = null;
			int pos = -1;
			// Menus are matched by their text with & removed, and a later match replaces an
			// earlier one. The items then go into an existing Tools menu, or into a new Tools menu
			// placed before Help, or at the end of the bar.
			for (int n = 0; n < menuBar.ItemCount; ++n)
			{
				MenuItem current = menuBar.GetItemAt(n);
				string ma = current.Text.Replace("&", string.Empty);
				if (ma == "Tools")
					parent = current;
				if (ma == "Help")
					pos = n;
			}

			if (parent != null)
				parent.MenuItems.AddRange(installMenus);
			else if (0 <= pos)
                menuBar.InsertItem(new MenuItem("&Tools", installMenus), pos);
			else
                menuBar.AddItem(new MenuItem("&Tools", installMenus));
		}

		/// <summary>
		/// The pushed state of the toolbar button and the menu check mirrors CheckAsYouType.
		/// </summary>
		private bool IsPushedCheckSpelling(EditorControl editor)
		{
			return mRapidSpellAsYouType.CheckAsYouType;
		}
		private void ToggleCheckSpelling(EditorControl editor)
		{
			mRapidSpellAsYouType.CheckAsYouType = !mRapidSpellAsYouType.CheckAsYouType;

			// Refreshes the view so that underlines appear or disappear immediately.
			if (Editor.ActiveView != null)
				Editor.ActiveView.Refresh();
		}
		private void CheckSpelling(EditorControl editorControl)
		{
			mRapidSpellDialog.Check();
		}
		private static bool CanCheckSpelling(EditorControl editorControl)
		{
			return editorControl.Document != null && !editorControl.Options.IsReadOnly;
		}

		// Control receives the input focus.
		public event EventHandler GotFocus;
		void ISpellCheckableTextComponent.ScrollToCaret()
		{
			Editor.Selection.ScrollIntoView();
		}

		/// <summary>
		/// Always reports false, and any assigned value is ignored.
		/// </summary>
		bool ISpellCheckableTextComponent.HideSelection
		{
			get { return false; }
			set { /*Dummy*/ }
		}
		string ISpellCheckableTextComponent.Text
		{
			get { return Text; }
			set { /*Dummy*/ }
		}
		int ISpellCheckableTextComponent.SelectionStart
		{
			get { return SelectionStart; }
			set { SelectionStart = value; }
		}
		int ISpellCheckableTextComponent.SelectionLength
		{
			get { return SelectionLength; }
			set { SelectionLength = value; }
		}
		string ISpellCheckableTextComponent.SelectedText
		{
			get { return SelectedText; }
			set { SelectedText = value; }
		}

		public event EventHandler Enter;
		public event EventHandler Leave;
		public event KeyEventHandler KeyUp;
		public event KeyEventHandler KeyDown;
		// Control is resized.
		public event EventHandler Resize;
		// Control is repainted.
		public event EventHandler ControlPaint;
		// Text of the control changed.
		public event EventHandler TextChanged;
		// Formatting of the text has changed.
		public event EventHandler FormatChanged;
		// The caret needs to be visible, scroll the control.
		public event EventHandler ScrollCaret;
		// The control has to scroll vertically.
		public event EventHandler VScrolled;
		// The control is at the end when scrolling.
		public event EventHandler VScrollEnd;
		// The control has to scroll horizontally.
		public event EventHandler HScrolled;
		// Mouse is pressed down.
		public event MouseEventHandler MouseDown;
		// Mouse is pressed up.
		public event MouseEventHandler MouseUp;
		// Mouse wheel is moved.
		public event MouseEventHandler MouseWheel;
		// Control is disposed.
		event EventHandler IAYTTextBox.Disposed
		{
			// Forwards subscriptions to the editor control's own Disposed event.
			add { Editor.Disposed += value; }
			remove { Editor.Disposed -= value; }
		}

		/// <summary>
		/// Always unhooks the previous view first, so that handlers are never attached twice. It
		/// hooks the current view only when isSet is true and a view exists, then raises
		/// TextChanged so the checker rescans the new document.
		/// </summary>
		private void SetupEvents(bool isSet)
		{
			if (mView != null)
			{
				// Unhooking mirrors the hooking below: GotFocus belongs to the dialog, and the
				// remaining events belong to as-you-type checking.
				if (mRapidSpellDialog != null)
					mView.GotFocus -= View_OnGotFocus;
				if (mRapidSpellAsYouType != null)
				{
					mView.Enter -= View_OnEnter;
					mView.Leave -= View_OnLeave;
					mView.Paint -= View_OnPaint;
					mView.KeyPress -= View_KeyPress;
					mView.MouseDown -= View_MouseDown;
				}

				mView = null;
			}
			if (isSet && Editor.ActiveView != null)
			{
				mView = Editor.ActiveView;
				if (mRapidSpellDialog != null)
					mView.GotFocus += View_OnGotFocus;
				if (mRapidSpellAsYouType != null)
				{
					mView.Enter += View_OnEnter;
					mView.Leave += View_OnLeave;
					mView.Paint += View_OnPaint;
					mView.KeyPress += View_KeyPress;
					mView.MouseDown += View_MouseDown;
				}

				if (TextChanged != null)
					TextChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Each View_ handler re-raises the view event with this adapter as the sender.
		/// </summary>
		private void View_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (KeyPress != null)
				KeyPress(this, e);
		}
		private void View_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseDown != null)
				MouseDown(this, e);
		}
		private void View_OnGotFocus(object sender, EventArgs e)
		{
			if (GotFocus != null)
				GotFocus(this, EventArgs.Empty);
		}
		/// <summary>
		/// Saves the graphics state and resets the transform and clip, so subscribers draw in plain
		/// client coordinates. The cached BackgroundBMP is then drawn at the origin, and the state
		/// is restored for the view's own painting.
		/// </summary>
		private void View_OnPaint(object sender, PaintEventArgs e)
		{
			if (ControlPaint != null)
			{
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				e.Graphics.ResetTransform();
				e.Graphics.ResetClip();
				ControlPaint(this, e);
				if (mKeyotiTextBoxUtilityAdapter.BackgroundBMP != null)
					e.Graphics.DrawImageUnscaled(mKeyotiTextBoxUtilityAdapter.BackgroundBMP, Point.Empty);
				e.Graphics.Restore(state);
			}
		}
		private void View_OnLeave(object sender, EventArgs e)
		{
			if (Leave != null)
				Leave(this, EventArgs.Empty);
		}
		private void View_OnEnter(object sender, EventArgs e)
		{
			if (Enter != null)
				Enter(this, EventArgs.Empty);
		}

		private void OnDocumentChanged(object sender, EventArgs e)
		{
			SetupEvents(true);
		}
		/// <summary>
		/// Each pass raises at most one TextChanged and one FormatChanged, then compares the view
		/// window with the last one seen, and finally refreshes the view.
		/// </summary>
		private  void OnIdle(object sender, EventArgs e)
        {
            if (Editor.ActiveView == null)
                return;

            if (0 < mContentChangeCount && TextChanged != null)
            {
                Debug.WriteLine("TextChanged");
                --mContentChangeCount;
                TextChanged(this, EventArgs.Empty);
            }
            if (0 < mAttrChangeCount && FormatChanged != null)
            {
                Debug.WriteLine("AttrChanged");
                --mAttrChangeCount;
                FormatChanged(this, EventArgs.Empty);
            }

            RectangleF view = Editor.ActiveView.Window;
            if (!mWindow.Equals(view))
            {
                // If the size changed, only Resize is raised, even when X or Y also moved. For
                // example, a window going from Y=0 to Y=120 at the same size raises VScrolled and
                // then VScrollEnd.
                bool isX = mWindow.X != view.X;
                bool isY = mWindow.Y != view.Y;
                bool isSz = !mWindow.Size.Equals(view.Size);

                mWindow = view;

                if (isSz && Resize != null)
                {
                    Debug.WriteLine("Resize");
                    Resize(this, EventArgs.Empty);
                }
                else
                {
                    if (isX && HScrolled != null)
                    {
                        Debug.WriteLine("HScrolled");
                        HScrolled(this, EventArgs.Empty);
                    }
                    if (isY)
                    {
                        if (VScrolled != null)
                        {
                            Debug.WriteLine("VScrolled");
                            VScrolled(this, EventArgs.Empty);
                        }
                        if (VScrollEnd != null)
                            VScrollEnd(this, EventArgs.Empty);
                    }
                }
            }

            // Runs on every idle pass that has a view, whether or not anything changed.
            Editor.ActiveView.Refresh();
        }
		private void OnAttributesChanged(object sender, AttributesChangedEventArgs e)
		{
			++mAttrChangeCount;
		}
		private void OnContentChanged(object sender, ContentChangedEventArgs e)
		{
			++mContentChangeCount;
		}

		int IAYTTextBox.GetLineFromCharIndex(int index)
		{
			return 0;
		}
		int IAYTTextBox.GetBaselineOffsetAtCharIndex(int index)
		{
			if (Editor.ActiveView == null)
				return 0;

			RectangleF abs;
			float unused, descender, ascender;
			// The ascender is limited to at most the descender, the height is converted to client
			// units, and 1 is added. For example, ascender 12 with descender 3 converts a height
			// of 3.
			Editor.ActiveView.GetGlyphMeasurements(index, out abs, out ascender, out descender, out unused);

			if (ascender > descender)
				ascender = descender;

			RectangleF view = new RectangleF(0, 0, 0, ascender);

			return Editor.ActiveView.PointToClient(view).Height + 1;
		}
		int IAYTTextBox.GetCharIndexFromPos(Point pos)
		{
			if (Editor.ActiveView == null)
				return 0;

			// Turns a zero-size client rectangle at pos into document coordinates, then asks the
			// view for the glyph offset at that point.
			RectangleF temp = Editor.ActiveView.ClientToPoint(new Rectangle(pos, Size.Empty));
			return Editor.ActiveView.GetGlyphOffset(temp.Location);
		}
		Point IAYTTextBox.GetPosFromCharIndex(int index)
		{
			RectangleF abs;
			float unused, descender, ascender;
			Editor.ActiveView.GetGlyphMeasurements(index, out abs, out ascender, out descender, out unused);

			// When the ascender exceeds the descender, Y moves up by their difference. Ascender 12
			// with descender 3 lowers Y by 9.
			if (ascender > descender)
				abs.Y += descender - ascender;

			return Editor.ActiveView.PointToClient(abs).Location;
		}
		int IAYTTextBox.GetFirstVisibleCharIndex()
		{
			// Returns the glyph at the top-left corner of the visible window, or 0 when there is
			// no view.
			return Editor.ActiveView == null ? 0 : Editor.ActiveView.GetGlyphOffset(Editor.ActiveView.Window.Location);
		}

		IAsyncResult IAYTTextBox.BeginInvoke(Delegate d)
		{
			// Marshals the delegate onto the editor control's UI thread.
			return Editor.BeginInvoke(d);
		}
		IAsyncResult IAYTTextBox.BeginInvoke(Delegate d, object[] parameters)
		{
			return Editor.BeginInvoke(d, parameters);
		}

		bool IAYTTextBox.IsDisposed
		{
			get { return Editor.IsDisposed; }
		}

		void IAYTTextBox.SuspendLayout() { /*Dummy*/ }


		/// <summary>
		/// The handle and sizes come from the active view, not from the editor control. With no
		/// view they fall back to false, Zero, Empty or 0.
		/// </summary>
		bool IAYTTextBox.IsHandleCreated
		{
			get { return Editor.ActiveView != null && Editor.ActiveView.IsHandleCreated; }
		}

		IntPtr IAYTTextBox.Handle
		{
			get { return Editor.ActiveView == null ? IntPtr.Zero : Editor.ActiveView.Handle; }
		}

		Size IAYTTextBox.ClientSize
		{
			get { return Editor.ActiveView == null ? Size.Empty : Editor.ActiveView.ClientSize; }
			set { /*Not needed*/ }
		}

		void IAYTTextBox.Refresh()
		{
			// Maps to Control.Update, which repaints only regions already invalidated.
			if (Editor.ActiveView != null)
				Editor.ActiveView.Update();
		}

        int IAYTTextBox.Width
        {
            get { return Editor.ActiveView == null ? 0 : Editor.ActiveView.Width; }
            set { /*Not needed*/ }
        }

        int IAYTTextBox.Height
        {
            get { return Editor.ActiveView == null ? 0 : Editor.ActiveView.Height; }
            set { /*Not needed*/ }
        }

        public bool Enabled { get { return Editor.Enabled; } }

        int IAYTTextBox.SelectionStart
		{
			get { return SelectionStart; }
			set { SelectionStart = value; }
		}
		int IAYTTextBox.SelectionLength
		{
			get { return SelectionLength; }
			set { SelectionLength = value; }
		}
		string IAYTTextBox.SelectedText
		{
			get { return SelectedText; }
			set { SelectedText = value; }
		}
		string IAYTTextBox.Text
		{
			get { return Text; }
			set { /*Dummy*/ }
		}

		int IAYTTextBox.TextLength
		{
			// Builds the text of the whole document on each call.
			get { return Text.Length; }
		}

		private String SelectedText
		{
			get
			{
				// With no document, the getters return empty or 0 and the setters do nothing.
				return Editor.Document == null ? String.Empty : Editor.Selection.Range.Text;
			}
			set
			{
				if (Editor.Document != null)
                    Editor.Selection.Range.Text = value;
			}
		}

		private int SelectionStart
		{
			get
			{
				return Editor.Document == null ? 0 : Editor.Selection.Range.Start;
			}
			set
			{
				if (Editor.Document != null)
					Editor.Selection.Range.Start = value;
			}
		}

		private int SelectionLength
		{
			get
			{
				return Editor.Document == null ? 0 : Editor.Selection.Range.Length;
			}
			set
			{
				if (Editor.Document != null)
					Editor.Selection.Range.Length = value;
			}
		}

		private String Text
		{
			get
			{
				// The text of the whole document range.
				return Editor.Document == null ? String.Empty : Editor.Document.GetRange().Text;
			}
		}

		ContextMenu IAYTTextBox.DefaultContextMenu
		{
			get { return mDummyDefaultContextMenu; }
		}
		ContextMenu IAYTTextBox.ContextMenuDefault
		{
			get { return mDummyContextMenuDefault; }
		}
		ContextMenu IAYTTextBox.ContextMenu
		{
			get { return Editor.ContextMenu; }
			set { /*DUMMY*/ }
		}

		TextBoxUtilityAdapter IAYTTextBox.GetTBU()
		{
			// Created on first request and cached. View_OnPaint reads this cached field.
			if (mKeyotiTextBoxUtilityAdapter == null)
				mKeyotiTextBoxUtilityAdapter = new Aspose.Editor.Client.KeyotiTextBoxUtilityAdapter(this);
			return mKeyotiTextBoxUtilityAdapter;
		}

        private KeyotiTextBoxUtilityAdapter mKeyotiTextBoxUtilityAdapter;

        public void Dispose()
        {
            // Disposes the editor control itself, not just this adapter.
            Editor.Dispose();
        }

        public bool ReadOnly { get { return Editor.Options.IsReadOnly; } }

        public event EventHandler Disposed;
		public event KeyPressEventHandler KeyPress;
		/// <summary>
		/// Yields the active view, which may be null. It throws once Release has cleared the
		/// editor.
		/// </summary>
		public static implicit operator Control(KeyotiRapidSpellAdapterImpl adapterImpl)
		{
			return adapterImpl.Editor.ActiveView;
		}
		internal EditorControl Editor
		{
			get
			{
				// Guards every member that goes through Editor, both after Release and when
				// neither checker was installed.
				if (mEditor == null)
					throw new InvalidOperationException("Editor is null.");
				return mEditor;
			}
		}
	}
}
