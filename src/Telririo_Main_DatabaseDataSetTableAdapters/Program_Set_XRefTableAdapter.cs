/*
 * Keeps the link table between program sets and sequences, where each row pairs a program set ID
 * with a sequence ID. Fill loads every link and FillBy loads only those of one set, and each first
 * puts its own select command into the shared adapter. Update writes the added and deleted rows of
 * a typed table through the adapter's insert and delete commands, and Delete removes one link
 * directly. All commands share one connection, created from application settings the first time it
 * is used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads, adds and deletes the links between program sets and their sequences.
	/// </summary>
	public class Program_Set_XRefTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		/// <summary>
		/// Index 0 selects all links, and index 1 selects the links of one program set.
		/// </summary>
		private OleDbCommand[] _commandCollection;
		/// <summary>
		/// True from the constructor, so both fill methods empty the table before loading.
		/// </summary>
		private bool _clearBeforeFill;

		public Program_Set_XRefTableAdapter()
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
				// The field is stored first, so that building Adapter or CommandCollection while
				// reading them below binds their commands to this connection.
				this._connection = value;
				if (this.Adapter.InsertCommand != null)
				{
					this.Adapter.InsertCommand.Connection = value;
				}
				if (this.Adapter.DeleteCommand != null)
				{
					this.Adapter.DeleteCommand.Connection = value;
				}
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
			tableMapping.DataSetTable = "Program Set XRef";
			// Ties the default source name "Table" that Fill uses to the dataset table of this
			// name.
			this._adapter.TableMappings.Add(tableMapping);
			// Update writes added rows with this command; the database assigns the ID.
			this._adapter.InsertCommand = new OleDbCommand();
			this._adapter.InsertCommand.Connection = this.Connection;
			// The two parameters below must stay in this column order, because OLE DB binds ?
			// placeholders by position.
			this._adapter.InsertCommand.CommandText = "INSERT INTO [Program Set XRef] ([Program Set ID], [Sequence ID]) VALUES (?, ?)";
			this._adapter.InsertCommand.CommandType = CommandType.Text;
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Program_Set_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Program Set ID", DataRowVersion.Current, false, null));
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Sequence_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Sequence ID", DataRowVersion.Current, false, null));
			// Only insert and delete commands are set, so Update can write added and deleted rows
			// but not changed ones.
			this._adapter.DeleteCommand = new OleDbCommand();
			this._adapter.DeleteCommand.Connection = this.Connection;
			// The delete must match the ID and both link columns. If the stored row was changed
			// after it was loaded, it is left in place.
			this._adapter.DeleteCommand.CommandText = "DELETE FROM [Program Set XRef] WHERE ID = ? AND [Program Set ID] = ? AND [Sequence ID] = ?";
			this._adapter.DeleteCommand.CommandType = CommandType.Text;
			// Original values are used because a deleted row has no current version. Update reads
			// these from the row as it was loaded.
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "ID", DataRowVersion.Original, false, null));
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Program_Set_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Program Set ID", DataRowVersion.Original, false, null));
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Sequence_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Sequence ID", DataRowVersion.Original, false, null));
		}

		private void InitConnection()
		{
			this._connection = new OleDbConnection();
			this._connection.ConnectionString = TorlaTec.Properties.Settings.Default.Telririo_Main_DatabaseConnectionString;
		}

		private void InitCommandCollection()
		{
			this._commandCollection = new OleDbCommand[2];
			this._commandCollection[0] = new OleDbCommand();
			this._commandCollection[0].Connection = this.Connection;
			this._commandCollection[0].CommandText = "SELECT ID, [Program Set ID], [Sequence ID] FROM [Program Set XRef] ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
			this._commandCollection[1] = new OleDbCommand();
			this._commandCollection[1].Connection = this.Connection;
			this._commandCollection[1].CommandText = "SELECT ID, [Program Set ID], [Sequence ID] FROM [Program Set XRef] WHERE [Program Set ID] = ? ORDER BY ID";
			this._commandCollection[1].CommandType = CommandType.Text;
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Program_Set_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Program Set ID", DataRowVersion.Current, false, null));
		}

		public virtual int Fill(Telririo_Main_DatabaseDataSet.Program_Set_XRefDataTable dataTable)
		{
			// The adapter's select command is swapped on every fill, because Fill and FillBy share
			// one adapter.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			// Returns the number of rows added to the table.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		// The links of one program set.
		public virtual int FillBy(Telririo_Main_DatabaseDataSet.Program_Set_XRefDataTable dataTable, int Program_Set_ID)
		{
			this.Adapter.SelectCommand = this.CommandCollection[1];
			// Fills the single ? of command 1. For example, 5 loads only the links whose program
			// set ID is 5, ordered by ID.
			this.Adapter.SelectCommand.Parameters[0].Value = ((int)(Program_Set_ID));
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		public virtual int Update(Telririo_Main_DatabaseDataSet.Program_Set_XRefDataTable dataTable)
		{
			// If a row's delete or insert affects no row, the adapter throws a concurrency
			// exception, and rows written before it stay written. On success it returns the number
			// of rows written.
			return this.Adapter.Update(dataTable);
		}

		public virtual int Delete(int Original_ID, int Original_Program_Set_ID, int Original_Sequence_ID)
		{
			this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_ID));
			this.Adapter.DeleteCommand.Parameters[1].Value = ((int)(Original_Program_Set_ID));
			this.Adapter.DeleteCommand.Parameters[2].Value = ((int)(Original_Sequence_ID));
			// The state is captured so the connection is closed afterwards only if this method
			// opened it.
			ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
			if ((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				this.Adapter.DeleteCommand.Connection.Open();
			}
			try
			{
				// Returns 1 when the link was removed and 0 when no row matched all three values.
				int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally
			{
				if (previousConnectionState == ConnectionState.Closed)
				{
					this.Adapter.DeleteCommand.Connection.Close();
				}
			}
		}
	}
}
