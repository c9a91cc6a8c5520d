using System.Data;
using Nice.Common.Database;
using Nice.Common.Log;

namespace Nice.BluePC.Data.MDB.Tables {
	/// <summary>
	/// Rappresenta un adapter per la tabella <code>Outputs</code>.
	/// </summary>
	/// 
	internal class OutputsTable : CommonTable {
	
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="adapter">Db adapter di riferimento</param>
		/// <param name="table">Tabella</param>
		public OutputsTable(BaseDataAccessAdapter adapter, DataTable table) : base(adapter, table) {}

		/// <summary>
		/// Inizializza un'istanza di comando.
		/// </summary>
		/// <remarks>
		/// Se il comando non è definito in <code>PreparedCommands</code>,<br/>
		/// allora deve essere creato tramite il metodo <code>CreateCommandInstance()</code>.<br/>
		/// In questo caso verificare la correttezza della stored procedure da utilizzare, <br/>
		/// se la procedure produce un result set si veda: DecoderDBEditorTable1.FillSelect(....). <br/>
		/// se non produce result set si veda: EprogTable.Delete(...).
		/// </remarks>
		public override void InitCommand() {
			// The Outputs table has no command of its own. The name stays empty and the command
			// array is empty rather than null, so there is nothing to run.
			CommandName = string.Empty;
			AdapterCommands = new BaseDataAccessCommand[0];

		}


	}
}
