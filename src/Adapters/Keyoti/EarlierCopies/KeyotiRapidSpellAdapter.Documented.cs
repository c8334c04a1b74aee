/*
 * Attaches a spell checker to an editor control by setting a license key on an interop support
 * object and then building an adapter implementation from three static flags. The flags are read
 * only when Install runs and are passed as copied bool values, so changing them later does not
 * affect adapters already created, though it applies to every later one.
 */
namespace Aspose.Editor.Client
{
    #region Using directives

    using System.ComponentModel;
    using System.Windows.Forms;

    #endregion

    [PluginClass("Keyoti RapidSpell Adapter", "Integrates Keyoti RapidSpell Desktop spell checker control.")]
    public class KeyotiRapidSpellAdapter
    {
        /// <summary>
        /// Installs the control.
        /// </summary>
        public static void Install(EditorControl editorControl)
        {
            new Keyoti.RapidSpell.ComClientInteropSupport().Key = "YOUR-RAPIDSPELL-LICENSE-KEY";
            // The constructed adapter is not kept in any field here.
            new KeyotiRapidSpellAdapterImpl(editorControl, IsInstallSpellDialog, IsInstallSpellAsYouType, IsSpellAsYouTypeEnabledByDefault);
        }

        /// <summary>
        /// Constructing an instance only runs the static Install for the given editor, using the
        /// flags as they are at that moment.
        /// </summary>
        public KeyotiRapidSpellAdapter(EditorControl editor)
        {
            Install(editor);
        }

        public static bool IsInstallSpellDialog {
            get { return mIsInstallSpellDialog; }
            set { mIsInstallSpellDialog = value; }
        }
        public static bool IsInstallSpellAsYouType
        {
            get { return mIsInstallSpellAsYouType; }
            set { mIsInstallSpellAsYouType = value; }
        }

        /// <summary>
        /// Specifies if check spelling as you type is enabled by default.
        /// </summary>
        public static bool IsSpellAsYouTypeEnabledByDefault
        {
            get { return mIsSpellAsYouTypeEnabledByDefault; }
            set { mIsSpellAsYouTypeEnabledByDefault = value; }
        }

        /// <summary>
        /// All three flags start as true, so unless they are changed beforehand, the dialog and
        /// as-you-type checking are both requested, and as-you-type checking starts enabled.
        /// </summary>
        private static bool mIsInstallSpellAsYouType = true;
        private static bool mIsInstallSpellDialog = true;
        private static bool mIsSpellAsYouTypeEnabledByDefault = true;
    }
}
