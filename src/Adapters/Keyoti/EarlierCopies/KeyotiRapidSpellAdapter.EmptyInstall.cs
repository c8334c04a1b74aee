/*
 * Holds three static on/off settings for the RapidSpell adapter and a constructor that passes its
 * editor to the static Install method. Because the settings are static fields, one value is shared
 * by every caller and every adapter instance in the process.
 */
namespace Aspose.Editor.Client
{
    [PluginClass
    ("Keyoti RapidSpell Adapter",
     "Integrates Keyoti RapidSpell Desktop spell checker control.")]
    public class KeyotiRapidSpellAdapter
    {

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
         
        public static void Install(Aspose.Editor.EditorControl editorControl)
        {
			
        }

        /// <summary>
        /// The instance keeps no state of its own; construction only forwards the editor to
        /// Install.
        /// </summary>
        public KeyotiRapidSpellAdapter(Aspose.Editor.EditorControl editor)
        {
            Install(editor);
        }
        /// <summary>
        /// These initializers set all three switches to true, and they keep that value until a
        /// property setter changes it.
        /// </summary>
        private static bool mIsInstallSpellAsYouType = true;
        private static bool mIsInstallSpellDialog = true;
        private static bool mIsSpellAsYouTypeEnabledByDefault = true;
    }
}
