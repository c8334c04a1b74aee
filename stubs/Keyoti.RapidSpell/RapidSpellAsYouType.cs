// Replacement for Keyoti RapidSpell Desktop (not the real product): spell checking as you type, the
// underlines it draws and the suggestions it offers at a right click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
	public delegate void SpellContextMenuRequestEventHandler(object sender, Event.SpellContextMenuEventArgs e);

	public class RapidSpellAsYouType : Component
	{
		private IAYTTextBox mTextComponent;
		private TextBoxUtilityAdapter mUtility;
		private bool mCheckAsYouType = true;

		public event SpellContextMenuRequestEventHandler SpellContextMenuRequest;

		public bool ShowSuggestionsContextMenu { get; set; }
		public bool ShowSuggestionsWhenTextIsSelected { get; set; }

		public IAYTTextBox TextComponent
		{
			get { return mTextComponent; }
			set
			{
				mTextComponent = value;
				mUtility = value.GetTBU();
				value.TextChanged += delegate { Recheck(); };
				value.MouseDown += OnMouseDown;
				Recheck();
			}
		}

		// On, the text is rechecked at each change and its misspelled words underlined; off, none are.
		public bool CheckAsYouType
		{
			get { return mCheckAsYouType; }
			set
			{
				mCheckAsYouType = value;
				if (mTextComponent != null)
					Recheck();
			}
		}

		private void Recheck()
		{
			mUtility.Misspelled = mCheckAsYouType ? Speller.Misspelled(mTextComponent.Text).ToList() : new List<Match>();
		}

		// A right mouse down on a misspelled word offers its suggestions, each of which replaces the word.
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			int index = mTextComponent.GetCharIndexFromPos(e.Location);
			Match word = mUtility.Misspelled.FirstOrDefault(m => m.Index <= index && index < m.Index + m.Length);
			if (e.Button != MouseButtons.Right || word == null || SpellContextMenuRequest == null)
				return;
			MenuItem[] items = Speller.Suggest(word.Value).Select(suggestion => new MenuItem(suggestion, delegate
			{
				mTextComponent.SelectionStart = word.Index;
				mTextComponent.SelectionLength = word.Length;
				mTextComponent.SelectedText = suggestion;
			})).ToArray();
			SpellContextMenuRequest(this, new Event.SpellContextMenuEventArgs(items));
		}
	}

	public class TextBoxUtilityAdapter
	{
		private readonly IAYTTextBox mTextBox;

		public TextBoxUtilityAdapter(IAYTTextBox textBox, bool option)
		{
			mTextBox = textBox;
			textBox.ControlPaint += OnControlPaint;
		}

		public Bitmap BackgroundBMP { get; private set; }

		internal List<Match> Misspelled { get; set; }

		// Draws a wavy underline under each misspelled word into BackgroundBMP, then paints it.
		private void OnControlPaint(object sender, EventArgs e)
		{
			Size size = mTextBox.ClientSize;
			if (BackgroundBMP == null || BackgroundBMP.Size != size)
				BackgroundBMP = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			using (Graphics graphics = Graphics.FromImage(BackgroundBMP))
			{
				graphics.Clear(Color.Transparent);
				foreach (Match word in Misspelled)
				{
					Point start = mTextBox.GetPosFromCharIndex(word.Index);
					int end = mTextBox.GetPosFromCharIndex(word.Index + word.Length).X;
					int y = start.Y + mTextBox.GetBaselineOffsetAtCharIndex(word.Index);
					List<Point> wave = new List<Point>();
					for (int x = start.X; x <= end; x += 2)
						wave.Add(new Point(x, y + (x - start.X) / 2 % 2 * 2));
					if (wave.Count > 1)
						graphics.DrawLines(Pens.Red, wave.ToArray());
				}
			}
			paint();
		}

		protected virtual void paint()
		{
			using (Graphics graphics = Graphics.FromHwnd(mTextBox.Handle))
				graphics.DrawImageUnscaled(BackgroundBMP, Point.Empty);
		}
	}
}
