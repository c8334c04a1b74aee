/*
 * Attaches a spell checker to an editor control, either through the static Install method or by
 * constructing this class with an editor. Three static flags, exposed as properties and all true
 * by default, are read when Install runs and passed to the implementation object. Changing them
 * afterwards does not affect editors that are already installed.
 */
using Aspose.Editor;
using Aspose.Editor.Client;
using System.Windows.Forms;

namespace Aspose.Editor.Desktop
{
    [PluginClass("Keyoti RapidSpell Adapter", "Integrates Keyoti RapidSpell Desktop spell checker control.")]
    public class KeyotiRapidSpellAdapter
    {
        private static bool mIsInstallSpellAsYouType = true;
        private static bool mIsInstallSpellDialog = true;
        private static bool mIsSpellAsYouTypeEnabledByDefault = true;
        #region Public Methods

        /// <summary>
        /// Sets the license key on an interop support object first, then creates the implementation
        /// with the current flag values.
        /// </summary>
        public static void Install( EditorControl editorControl )
        {
			Keyoti.RapidSpell.ComClientInteropSupport cs = new Keyoti.RapidSpell.ComClientInteropSupport();
			cs.Key = "YOUR-RAPIDSPELL-LICENSE-KEY";
            new KeyotiRapidSpellAdapterImpl( editorControl, IsInstallSpellDialog, IsInstallSpellAsYouType, IsSpellAsYouTypeEnabledByDefault );
           }
        /// <summary>
        /// Construction only calls Install; the instance keeps no state of its own.
        /// </summary>
        public KeyotiRapidSpellAdapter(EditorControl editor)
        {
            Install(editor);
        }

        #endregion Public Methods

        #region Public Properties

        public static bool IsInstallSpellDialog 
        {
            get { return mIsInstallSpellDialog; }
            set { mIsInstallSpellDialog = value; }
        }

        public static bool IsInstallSpellAsYouType
        {
            get { return mIsInstallSpellAsYouType; }
            set { mIsInstallSpellAsYouType = value; }
        }

        public static bool IsSpellAsYouTypeEnabledByDefault
        {
            get { return mIsSpellAsYouTypeEnabledByDefault; }
            set { mIsSpellAsYouTypeEnabledByDefault = value; }
        }

        #endregion Public Properties
    }
}
