namespace Aspose.Editor.Client
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Keyoti.RapidSpell;
	
	/// <summary>	
	///	Concrete class that wraps a texbtox and provides spell check for that textbox.
	/// Subclass of TextBoxUtilityAdapter
	/// </summary>
	internal class KeyotiTextBoxUtilityAdapter : Keyoti.RapidSpell.TextBoxUtilityAdapter
	{
		internal KeyotiTextBoxUtilityAdapter(KeyotiRapidSpellAdapterImpl adapterImpl) : base(adapterImpl, false) {
		}
		
		/// <summary>
		/// The empty body replaces the base class painting, so this adapter draws nothing.
		/// </summary>
		protected override void paint()
		{} //no wiggles
	}

}
