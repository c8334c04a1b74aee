// Replacement for Keyoti RapidSpell Desktop (not the real product): the suggestions offered at a right click.
using System;
using System.Windows.Forms;

namespace Keyoti.RapidSpell.Event
{
	public class SpellContextMenuEventArgs : EventArgs
	{
		public SpellContextMenuEventArgs(MenuItem[] menuItems)
		{
			MenuItems = menuItems;
		}

		public MenuItem[] MenuItems { get; private set; }
	}
}
