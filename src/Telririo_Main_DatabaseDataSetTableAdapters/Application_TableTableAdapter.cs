/*
 * Loads [Application Table] into the dataset table of the same name, ordered by ID. The adapter,
 * the connection and the one select command are each built on first access and then reused, and
 * the command is bound to whichever connection the adapter holds. Fill points the adapter at that
 * command, clears the target if asked and lets the OLE DB adapter read the rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads the application values of the message filter.
	/// </summary>
	public class Application_TableTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		private OleDbCommand[] _commandCollection;
		private bool _clearBeforeFill;

		public Application_TableTableAdapter()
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
				// The field is set before the loop so that a command built inside it, through
				// CommandCollection, already picks up the new connection.
				this._connection = value;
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
			// The adapter names its result set "Table"; this maps it onto the dataset table
			// "Application Table".
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "Application Table";
			this._adapter.TableMappings.Add(tableMapping);
		}

		private void InitConnection()
		{
			this._connection = new OleDbConnection();
			// The connection is only configured here. The data adapter opens it for a fill and
			// closes it again if it was closed before.
			this._connection.ConnectionString = TorlaTec.Properties.Settings.Default.Telririo_Main_DatabaseConnectionString;
		}

		private void InitCommandCollection()
		{
			this._commandCollection = new OleDbCommand[1];
			this._commandCollection[0] = new OleDbCommand();
			this._commandCollection[0].Connection = this.Connection;
			this._commandCollection[0].CommandText = "SELECT ID, Application FROM [Application Table] ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
		}

		public virtual int Fill(Telririo_Main_DatabaseDataSet.Application_TableDataTable dataTable)
		{
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
	}
}
