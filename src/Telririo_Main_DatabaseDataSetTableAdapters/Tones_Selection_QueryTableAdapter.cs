/*
 * Fills the dataset table Tones Selection Query with the rows of one sounder type over OLE DB.
 * Adapter, Connection and the command array are each built on first use, and building the command
 * reads Connection, which takes its connection string from the application settings. FillBy points
 * the adapter at the single SELECT, binds the sounder type to its one ? mark and runs Fill,
 * clearing the table first unless ClearBeforeFill has been turned off.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads the tones of one sounder type.
	/// </summary>
	public class Tones_Selection_QueryTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		private OleDbCommand[] _commandCollection;
		private bool _clearBeforeFill;

		public Tones_Selection_QueryTableAdapter()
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
			// _connection is set before the loop, so commands built here for the first time also
			// get the new connection; commands built earlier are rebound one by one.
			set
			{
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
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "Tones Selection Query";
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
			// LIKE lets a caller pass % patterns, while a plain name such as Syleza Ceiling
			// matches that name only. Rows come sorted by Message, then ID.
			this._commandCollection[0].CommandText = "SELECT Message, Description, ID, [Wav File Name], [Play Length], [Sounder Type] FROM [Tones Selection Query] WHERE [Sounder Type] LIKE ? ORDER BY Message, ID";
			this._commandCollection[0].CommandType = CommandType.Text;
			this._commandCollection[0].Parameters.Add(new OleDbParameter("Sounder_Type", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Sounder Type", DataRowVersion.Current, false, null));
		}

		public virtual int FillBy(Telririo_Main_DatabaseDataSet.Tones_Selection_QueryDataTable dataTable, string Sounder_Type)
		{
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// Null is sent as DBNull, and LIKE against NULL matches no row, so nothing is added.
			this.Adapter.SelectCommand.Parameters[0].Value = ((object)Sounder_Type) ?? DBNull.Value;
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
	}
}
