// Replacement for Keyoti RapidSpell Desktop (not the real product): the text component interfaces that
// the adapter implements, with the members it implements explicitly and those the replacement uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
	public interface ISpellCheckableTextComponent
	{
		string Text { get; set; }
		int SelectionStart { get; set; }
		int SelectionLength { get; set; }
		string SelectedText { get; set; }
		bool HideSelection { get; set; }
		void ScrollToCaret();
	}

	public interface IAYTTextBox
	{
		event EventHandler TextChanged;
		event EventHandler ControlPaint;
		event EventHandler Disposed;
		event MouseEventHandler MouseDown;

		string Text { get; set; }
		int TextLength { get; }
		int SelectionStart { get; set; }
		int SelectionLength { get; set; }
		string SelectedText { get; set; }
		int GetLineFromCharIndex(int index);
		int GetBaselineOffsetAtCharIndex(int index);
		int GetCharIndexFromPos(Point pos);
		Point GetPosFromCharIndex(int index);
		int GetFirstVisibleCharIndex();
		IAsyncResult BeginInvoke(Delegate d);
		IAsyncResult BeginInvoke(Delegate d, object[] parameters);
		bool IsDisposed { get; }
		void SuspendLayout();
		bool IsHandleCreated { get; }
		IntPtr Handle { get; }
		Size ClientSize { get; set; }
		void Refresh();
		int Width { get; set; }
		int Height { get; set; }
		ContextMenu DefaultContextMenu { get; }
		ContextMenu ContextMenuDefault { get; }
		ContextMenu ContextMenu { get; set; }
		TextBoxUtilityAdapter GetTBU();
	}

	public class ComClientInteropSupport
	{
		private static string sKey;

		// The licence key that the host sets; the replacement keeps it and makes none of its own.
		public string Key
		{
			get { return sKey; }
			set { sKey = value; }
		}
	}
}
