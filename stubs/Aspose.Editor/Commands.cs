// Stand-in for the Aspose.Editor host (not the real product): commands, their menu items and tool-bar
// buttons, the bars and the menu bar.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Aspose.Editor
{
	public delegate void CommandHandler(EditorControl editor);

	public delegate bool ConditionHandler(EditorControl editor);

	public class Commands : Dictionary<string, Command>
	{
		private readonly EditorControl mEditor;

		internal Commands(EditorControl editor)
		{
			mEditor = editor;
		}

		public void Add(string name, string category, string description, Shortcut shortcut, CommandHandler handler,
			Image image, ConditionHandler enabled, ConditionHandler pushed = null)
		{
			Add(name, new Command(mEditor, name, description, shortcut, handler, image, enabled, pushed));
		}
	}

	public class Command
	{
		private readonly EditorControl mEditor;
		private readonly CommandHandler mHandler;
		private readonly ConditionHandler mEnabled;
		private readonly ConditionHandler mPushed;
		private readonly List<MenuItem> mMenuItems = new List<MenuItem>();

		internal Command(EditorControl editor, string name, string description, Shortcut shortcut, CommandHandler handler,
			Image image, ConditionHandler enabled, ConditionHandler pushed)
		{
			mEditor = editor;
			Name = name;
			Description = description;
			Shortcut = shortcut;
			Image = image;
			mHandler = handler;
			mEnabled = enabled;
			mPushed = pushed;
		}

		public string Name { get; private set; }
		public string Description { get; private set; }
		public Shortcut Shortcut { get; private set; }
		public Image Image { get; private set; }

		public bool IsEnabled
		{
			get { return mEnabled == null || mEnabled(mEditor); }
		}

		public bool IsPushed
		{
			get { return mPushed != null && mPushed(mEditor); }
		}

		public void Execute()
		{
			if (IsEnabled)
				mHandler(mEditor);
		}

		public MenuItem GetMenuItem()
		{
			MenuItem item = new MenuItem(Name, delegate { Execute(); }, Shortcut);
			mMenuItems.Add(item);
			return item;
		}

		internal void Update()
		{
			foreach (MenuItem item in mMenuItems)
			{
				item.Enabled = IsEnabled;
				item.Checked = IsPushed;
			}
		}
	}

	public class Bars
	{
		private readonly EditorControl mEditor;
		private Control[] mTools = new Control[0];

		internal Bars(EditorControl editor)
		{
			mEditor = editor;
			Menu = new StandardMenuBar();
		}

		public StandardMenuBar Menu { get; private set; }

		// The tool bars shown at the top of the editor.
		public Control[] Tools
		{
			get { return mTools; }
			set
			{
				foreach (Control bar in mTools)
					mEditor.Controls.Remove(bar);
				mTools = value;
				foreach (Control bar in mTools)
				{
					bar.Dock = DockStyle.Top;
					mEditor.Controls.Add(bar);
				}
				mEditor.ActiveView.BringToFront();
			}
		}
	}

	public class StandardMenuBar : MainMenu
	{
		public int ItemCount
		{
			get { return MenuItems.Count; }
		}

		public MenuItem GetItemAt(int index)
		{
			return MenuItems[index];
		}

		public void InsertItem(MenuItem item, int index)
		{
			MenuItems.Add(index, item);
		}

		public void AddItem(MenuItem item)
		{
			MenuItems.Add(item);
		}
	}

	public class StandardToolBar : ToolBar
	{
		public StandardToolBar(EditorControl editor, string[] commandNames)
		{
			ImageList = new ImageList();
			ShowToolTips = true;
			foreach (string name in commandNames)
			{
				Command command = editor.Commands[name];
				ToolBarButton button = new ToolBarButton();
				button.Tag = command;
				button.ToolTipText = command.Description;
				button.Style = ToolBarButtonStyle.ToggleButton;
				if (command.Image != null)
				{
					ImageList.Images.Add(command.Image);
					button.ImageIndex = ImageList.Images.Count - 1;
				}
				Buttons.Add(button);
			}
			ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e) { ((Command)e.Button.Tag).Execute(); };
			editor.Idle += delegate
			{
				foreach (ToolBarButton button in Buttons)
				{
					button.Enabled = ((Command)button.Tag).IsEnabled;
					button.Pushed = ((Command)button.Tag).IsPushed;
				}
			};
		}
	}
}
