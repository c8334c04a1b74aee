/*
 * Specializes the text-box utility adapter for the Keyoti spell adapter, with its paint override
 * doing nothing.
 */
using Keyoti.RapidSpell;
using Aspose.Editor.Client;

namespace Aspose.Editor.Desktop
{
    internal class KeyotiTextBoxUtilityAdapter : TextBoxUtilityAdapter
    {
        internal KeyotiTextBoxUtilityAdapter(KeyotiRapidSpellAdapterImpl adapterImpl)
            : base(adapterImpl, false)
        {

        }

        protected override void paint()
        {
            //do nothing
        }
    }
}
