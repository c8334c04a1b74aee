/*
 * Installs a spell-check adapter on an editor control and passes it three static switches, each
 * true by default. Because the switches are static, a change affects every later Install call, so
 * set them before calling Install or the constructor.
 */
namespace Aspose.Editor.Client
{
    [PluginClassAttribute("Keyoti RapidSpell Adapter", "Integrates Keyoti RapidSpell Desktop spell checker control.")]
    public class KeyotiRapidSpellAdapter
    {
        public static void Install(EditorControl editorControl)
        {
            // The new object is not stored here; it is built only for the work its constructor
            // does with the editor.
            new KeyotiRapidSpellAdapterImpl(editorControl, 
                IsInstallSpellDialog, IsInstallSpellAsYouType, IsSpellAsYouTypeEnabledByDefault);
        }

        /// <summary>
        /// Forwards to Install; this instance holds no state of its own.
        /// </summary>
        public KeyotiRapidSpellAdapter(EditorControl editor)
        {
            Install(editor);
        }

        private static bool mIsInstallSpellAsYouType = true;
        public static bool IsInstallSpellAsYouType
        {
            get { return mIsInstallSpellAsYouType; }
            set { mIsInstallSpellAsYouType = value; }
        }

        private static bool mIsInstallSpellDialog = true;
        public static bool IsInstallSpellDialog
        {
            get { return mIsInstallSpellDialog; }
            set { mIsInstallSpellDialog = value; }
        }

        private static bool mIsSpellAsYouTypeEnabledByDefault = true;
        /// <summary>
        /// When the spell as you type is first installed, setting this to
        /// true will enable spell as you type by default
        /// </summary>
        public static bool IsSpellAsYouTypeEnabledByDefault
        {
            get { return mIsSpellAsYouTypeEnabledByDefault; }
            set { mIsSpellAsYouTypeEnabledByDefault = value; }
        }
    }
}
