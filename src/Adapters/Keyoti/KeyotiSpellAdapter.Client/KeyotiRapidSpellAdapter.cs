/*
 * Attaches a spell-checking adapter to an editor control. Three static flags, all true by default,
 * choose whether a spelling dialog and as-you-type checking are installed, and whether as-you-type
 * checking starts switched on. The flags are shared by every call, so set them before Install or
 * the constructor runs.
 */
namespace Aspose.Editor.Client
{
	[Aspose.Editor.PluginClass("Keyoti RapidSpell Adapter", "Integrates Keyoti RapidSpell Desktop spell checker control.")]
	public class KeyotiRapidSpellAdapter
	{

        private static bool mIsInstallSpellAsYouType = true;
        private static bool mIsInstallSpellDialog = true;
        private static bool mIsSpellAsYouTypeEnabledByDefault = true;
		
		public static void Install(EditorControl editorControl)
		{
            Keyoti.RapidSpell.ComClientInteropSupport s = new Keyoti.RapidSpell.ComClientInteropSupport();
            s.Key = "YOUR-RAPIDSPELL-LICENSE-KEY";
			// The flags are read here and passed by value. The new object is not kept, so later
			// flag changes do not reach it.
			new KeyotiRapidSpellAdapterImpl(editorControl, IsInstallSpellDialog, IsInstallSpellAsYouType, IsSpellAsYouTypeEnabledByDefault);
		}
		/// <summary>
		/// This only forwards to Install for the given editor. The instance itself holds no state.
		/// </summary>
		public KeyotiRapidSpellAdapter(EditorControl editor)
		{
			Install(editor);
		}
		public static bool IsInstallSpellDialog
		{
			get
			{
				return mIsInstallSpellDialog;
			}

			set
			{
				mIsInstallSpellDialog = value;
			}
		}
        public static bool IsInstallSpellAsYouType
        {
            get
            {
                return mIsInstallSpellAsYouType;
            }

            set
            {
                mIsInstallSpellAsYouType = value;
            }
        }
        public static bool IsSpellAsYouTypeEnabledByDefault
        {
            get
            {
                return mIsSpellAsYouTypeEnabledByDefault;
            }

            set
            {
                mIsSpellAsYouTypeEnabledByDefault = value;
            }
        }
	}

}
