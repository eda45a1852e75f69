/*
 * Looks up rows of the program set table by file name and inserts new ones through one OLE DB
 * adapter and connection, both built the first time they are used. The connection string comes
 * from application settings, and the adapter, its insert command and the one select command all
 * share that connection. FillBy puts the select command into the adapter before filling. Insert
 * runs the insert command directly, opens the connection only if it was closed, and leaves it in
 * the state it found it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Finds a program set by name and adds new ones (save dialog).
	/// </summary>
	public class Program_Set_TableTableAdapter : Component
	{
		/// <summary>
		/// Built on the first read of Adapter. It holds the insert command, and after FillBy it
		/// also holds the select command.
		/// </summary>
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		private OleDbCommand[] _commandCollection;
		/// <summary>
		/// True from the constructor, so FillBy empties the table before loading. When false,
		/// loaded rows are added to what the table already holds.
		/// </summary>
		private bool _clearBeforeFill;

		public Program_Set_TableTableAdapter()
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
				// The field is stored first, so that if reading Adapter or CommandCollection below
				// builds them, their commands pick up this connection rather than a new one from
				// settings.
				this._connection = value;
				if (this.Adapter.InsertCommand != null)
				{
					this.Adapter.InsertCommand.Connection = value;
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
			// Fill loads results under the default source name "Table", and this mapping ties that
			// name to the dataset table of this name.
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "Program Set Table";
			this._adapter.TableMappings.Add(tableMapping);
			// The database assigns the new ID.
			this._adapter.InsertCommand = new OleDbCommand();
			this._adapter.InsertCommand.Connection = this.Connection;
			this._adapter.InsertCommand.CommandText = "INSERT INTO [Program Set Table] ([File Name], [Project ID], [Sounder Type ID]) VALUES (?, ?, ?)";
			this._adapter.InsertCommand.CommandType = CommandType.Text;
			// OLE DB binds ? placeholders by position, not by parameter name, so these three must
			// stay in the order of the columns in the statement.
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("File_Name", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "File Name", DataRowVersion.Current, false, null));
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Project_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Project ID", DataRowVersion.Current, false, null));
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Sounder_Type_ID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "Sounder Type ID", DataRowVersion.Current, false, null));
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
			// Several rows can share a file name, and ORDER BY ID puts the lowest ID first.
			this._commandCollection[0].CommandText = "SELECT ID, [File Name], [Project ID], [Sounder Type ID] FROM [Program Set Table] WHERE [File Name] = ? ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
			this._commandCollection[0].Parameters.Add(new OleDbParameter("File_Name", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "File Name", DataRowVersion.Current, false, null));
		}

		public virtual int FillBy(Telririo_Main_DatabaseDataSet.Program_Set_TableDataTable dataTable, string File_Name)
		{
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// A null name becomes DBNull. A comparison with NULL is never true, so no rows are
			// loaded and 0 is returned.
			this.Adapter.SelectCommand.Parameters[0].Value = ((object)File_Name) ?? DBNull.Value;
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		public virtual int Insert(string File_Name, int Project_ID, int Sounder_Type_ID)
		{
			this.Adapter.InsertCommand.Parameters[0].Value = ((object)File_Name) ?? DBNull.Value;
			this.Adapter.InsertCommand.Parameters[1].Value = ((int)(Project_ID));
			this.Adapter.InsertCommand.Parameters[2].Value = ((int)(Sounder_Type_ID));
			// The state is captured so the finally block can restore it. A connection the caller
			// opened beforehand stays open, for example across several inserts.
			ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			if ((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				this.Adapter.InsertCommand.Connection.Open();
			}
			try
			{
				// Returns the number of rows affected, which is 1 after a successful insert. The
				// ID the database assigned is not read back.
				int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally
			{
				if (previousConnectionState == ConnectionState.Closed)
				{
					this.Adapter.InsertCommand.Connection.Close();
				}
			}
		}
	}
}
