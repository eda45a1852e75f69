/*
 * Loads the sounder types whose customer matches a LIKE pattern, ordered by ID, with their name,
 * maximum message count and product id. Only a select command exists, so this adapter reads but
 * never writes. The adapter, the command and the connection from settings are created the first
 * time they are used and share one connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads the sounder types of one customer.
	/// </summary>
	public class Sounder_Type_TableTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		private OleDbCommand[] _commandCollection;
		/// <summary>
		/// True from the constructor, so Fill empties the table before loading.
		/// </summary>
		private bool _clearBeforeFill;

		public Sounder_Type_TableTableAdapter()
		{
			this.ClearBeforeFill = true;
		}

		protected internal OleDbDataAdapter Adapter
		{
			get
			{
				if (this._adapter == null)
				{
					this.InitAdapter();
				}
				return this._adapter;
			}
		}

		internal OleDbConnection Connection
		{
			get
			{
				if (this._connection == null)
				{
					this.InitConnection();
				}
				return this._connection;
			}
			set
			{
				this._connection = value;
				// Only the select command needs the new connection, since the adapter has no
				// insert or delete command.
				for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
				{
					if (this.CommandCollection[i] != null)
					{
						this.CommandCollection[i].Connection = value;
					}
				}
			}
		}

		protected OleDbCommand[] CommandCollection
		{
			get
			{
				if (this._commandCollection == null)
				{
					this.InitCommandCollection();
				}
				return this._commandCollection;
			}
		}

		public bool ClearBeforeFill
		{
			get { return this._clearBeforeFill; }
			set { this._clearBeforeFill = value; }
		}

		private void InitAdapter()
		{
			this._adapter = new OleDbDataAdapter();
			DataTableMapping tableMapping = new DataTableMapping();
			tableMapping.SourceTable = "Table";
			// Ties the default source name "Table" that Fill uses to the dataset table of this
			// name.
			tableMapping.DataSetTable = "Sounder Type Table";
			this._adapter.TableMappings.Add(tableMapping);
		}

		private void InitConnection()
		{
			this._connection = new OleDbConnection();
			this._connection.ConnectionString = TorlaTec.Properties.Settings.Default.Telririo_Main_DatabaseConnectionString;
		}

		private void InitCommandCollection()
		{
			this._commandCollection = new OleDbCommand[1];
			this._commandCollection[0] = new OleDbCommand();
			this._commandCollection[0].Connection = this.Connection;
			// LIKE lets the caller pass a pattern. A value without wildcard characters matches
			// only that exact customer.
			this._commandCollection[0].CommandText = "SELECT ID, [Sounder Type], [Max Messages], [Product id], Customer FROM [Sounder Type Table] WHERE Customer LIKE ? ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
			this._commandCollection[0].Parameters.Add(new OleDbParameter("Customer", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Customer", DataRowVersion.Current, false, null));
		}

		public virtual int Fill(Telririo_Main_DatabaseDataSet.Sounder_Type_TableDataTable dataTable, string Customer)
		{
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// A null customer becomes DBNull, and LIKE with NULL matches no row, so no rows are
			// loaded.
			this.Adapter.SelectCommand.Parameters[0].Value = ((object)Customer) ?? DBNull.Value;
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			// Returns the number of rows added to the table.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
	}
}
