using System.Windows.Forms;

namespace Nice.BluePC.ControlUnits.Opera
{
	/// <summary>Chiede all'utente se si vogliono porre a zero i codici nella IUI dalla PC, ai fini della compatibilità con la CU</summary>
	public partial class OperaSetNullKeysForm : Form
	{
		/// <summary>
		/// True unless the user ticked don't-ask-again.
		/// </summary>
		public bool AskAgain
		{
			get { return !cbDontAskAgain.Checked; }
		}
		public OperaSetNullKeysForm()
		{
			InitializeComponent();
		}
	}
}
