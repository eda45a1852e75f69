/*
 * Loads, inserts and deletes rows of the sequence table, where each row holds four message IDs in
 * segment columns A to D. Fill reads the whole table ordered by ID through the adapter's one
 * select command. Update writes the added and deleted rows of a typed table, and Delete removes
 * one row directly. The adapter, its commands and the connection from application settings are
 * created the first time they are used and share that connection, which Delete opens only when it
 * finds it closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads, adds and deletes sequences (the four message IDs of one row of a program set).
	/// </summary>
	public class Sequence_TableTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		/// <summary>
		/// Holds one command, which selects all sequences ordered by ID.
		/// </summary>
		private OleDbCommand[] _commandCollection;
		/// <summary>
		/// True from the constructor, so Fill empties the table before loading.
		/// </summary>
		private bool _clearBeforeFill;

		public Sequence_TableTableAdapter()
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
				// The field is stored first, so that building Adapter or CommandCollection below
				// binds their insert, delete and select commands to this connection.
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
			// Ties the default source name "Table" that Fill uses to the dataset table of this
			// name.
			tableMapping.DataSetTable = "Sequence Table";
			this._adapter.TableMappings.Add(tableMapping);
			// Update writes added rows with this command; the database assigns the ID.
			this._adapter.InsertCommand = new OleDbCommand();
			this._adapter.InsertCommand.Connection = this.Connection;
			this._adapter.InsertCommand.CommandText = "INSERT INTO [Sequence Table] ([Segment A], [Segment B], [Segment C], [Segment D]) VALUES (?, ?, ?, ?)";
			this._adapter.InsertCommand.CommandType = CommandType.Text;
			// The four segment parameters are bound by position to the four ? placeholders, so
			// they must stay in the order A, B, C, D.
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Segment_A", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment A", DataRowVersion.Current, false, null));
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Segment_B", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment B", DataRowVersion.Current, false, null));
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Segment_C", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment C", DataRowVersion.Current, false, null));
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Segment_D", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment D", DataRowVersion.Current, false, null));
			// No update command is set, so Update can write only added and deleted rows.
			this._adapter.DeleteCommand = new OleDbCommand();
			this._adapter.DeleteCommand.Connection = this.Connection;
			// The delete must match the ID and all four segments as they were loaded. If the
			// stored row changed in the meantime, nothing is deleted.
			this._adapter.DeleteCommand.CommandText = "DELETE FROM [Sequence Table] WHERE ID = ? AND [Segment A] = ? AND [Segment B] = ? AND [Segment C] = ? AND [Segment D] = ?";
			this._adapter.DeleteCommand.CommandType = CommandType.Text;
			// Original values are used because a deleted row has no current version. Update reads
			// these from the row as it was loaded.
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "ID", DataRowVersion.Original, false, null));
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Segment_A", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment A", DataRowVersion.Original, false, null));
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Segment_B", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment B", DataRowVersion.Original, false, null));
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Segment_C", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment C", DataRowVersion.Original, false, null));
			this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_Segment_D", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Segment D", DataRowVersion.Original, false, null));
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
			this._commandCollection[0].CommandText = "SELECT ID, [Segment A], [Segment B], [Segment C], [Segment D] FROM [Sequence Table] ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
		}

		// Rows come in ID order, so the last row is the newest.
		public virtual int Fill(Telririo_Main_DatabaseDataSet.Sequence_TableDataTable dataTable)
		{
			// The select command is put into the adapter on every call before filling.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			// Returns the number of rows added to the table.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		public virtual int Update(Telririo_Main_DatabaseDataSet.Sequence_TableDataTable dataTable)
		{
			// The insert does not read back the generated ID, so an added row keeps its local ID,
			// and refilling the table loads the stored IDs. A delete or insert that affects no row
			// makes the adapter throw a concurrency exception.
			return this.Adapter.Update(dataTable);
		}

		public virtual int Delete(int Original_ID, int Original_Segment_A, int Original_Segment_B, int Original_Segment_C, int Original_Segment_D)
		{
			// Example: Delete(7, 3, 4, 0, 0) removes row 7 only if its segments are 3, 4, 0 and 0.
			// Otherwise it returns 0.
			this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_ID));
			this.Adapter.DeleteCommand.Parameters[1].Value = ((int)(Original_Segment_A));
			this.Adapter.DeleteCommand.Parameters[2].Value = ((int)(Original_Segment_B));
			this.Adapter.DeleteCommand.Parameters[3].Value = ((int)(Original_Segment_C));
			this.Adapter.DeleteCommand.Parameters[4].Value = ((int)(Original_Segment_D));
			// The state is captured so the finally block closes the connection only if this method
			// opened it.
			ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
			if ((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				this.Adapter.DeleteCommand.Connection.Open();
			}
			try
			{
				// Returns 1 when the row was removed and 0 when no row matched all five values.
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
