using System.Data;

namespace Nice.Common.Database
{
	/// <summary>
	/// The connection side of a table adapter.
	/// </summary>
	public class BaseDataAccessAdapter
	{
	}

	/// <summary>
	/// One command that a table adapter runs.
	/// </summary>
	public class BaseDataAccessCommand
	{
	}

	/// <summary>
	/// Adapter for one table: a subclass names its command and the commands it runs in InitCommand,
	/// which the constructor calls.
	/// </summary>
	public abstract class CommonTable
	{
		private BaseDataAccessAdapter adapter;
		private DataTable table;
		private string commandName;
		private BaseDataAccessCommand[] adapterCommands;

		protected CommonTable(BaseDataAccessAdapter adapter, DataTable table)
		{
			this.adapter = adapter;
			this.table = table;
			InitCommand();
		}

		protected string CommandName
		{
			set { commandName = value; }
		}

		protected BaseDataAccessCommand[] AdapterCommands
		{
			set { adapterCommands = value; }
		}

		public abstract void InitCommand();
	}
}
