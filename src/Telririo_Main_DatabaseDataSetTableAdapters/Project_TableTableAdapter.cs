/*
 * Lists every project ordered by ID and adds new projects by name. The adapter, its insert
 * command, the select command and the connection from application settings are created the first
 * time they are used, and they all share that connection. Fill puts the select command into the
 * adapter. Insert runs its command directly and opens the connection only when it is needed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads the projects; Insert adds one (save dialog).
	/// </summary>
	public class Project_TableTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		/// <summary>
		/// Holds one command, which selects all projects.
		/// </summary>
		private OleDbCommand[] _commandCollection;
		/// <summary>
		/// True from the constructor, so Fill empties the table before loading.
		/// </summary>
		private bool _clearBeforeFill;

		public Project_TableTableAdapter()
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
				// The field is stored first, so that if Adapter or CommandCollection is built
				// while being read below, its commands use this connection.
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
			tableMapping.SourceTable = "Table";
			// Ties the default source name "Table" that Fill uses to the dataset table of this
			// name.
			tableMapping.DataSetTable = "Project Table";
			this._adapter.TableMappings.Add(tableMapping);
			// The database assigns the new ID.
			this._adapter.InsertCommand = new OleDbCommand();
			this._adapter.InsertCommand.Connection = this.Connection;
			this._adapter.InsertCommand.CommandText = "INSERT INTO [Project Table] ([Project Name]) VALUES (?)";
			this._adapter.InsertCommand.CommandType = CommandType.Text;
			this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Project_Name", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Project Name", DataRowVersion.Current, false, null));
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
			// Selects all projects with the lowest ID first.
			this._commandCollection[0].CommandText = "SELECT ID, [Project Name] FROM [Project Table] ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
		}

		public virtual int Fill(Telririo_Main_DatabaseDataSet.Project_TableDataTable dataTable)
		{
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			// Returns the number of rows added to the table.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		public virtual int Insert(string Project_Name)
		{
			// A null name is sent as DBNull. If the column refuses nulls, the database rejects the
			// insert and ExecuteNonQuery throws.
			this.Adapter.InsertCommand.Parameters[0].Value = ((object)Project_Name) ?? DBNull.Value;
			// The state is captured before opening, so a connection the caller opened stays open
			// afterwards.
			ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			if ((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				this.Adapter.InsertCommand.Connection.Open();
			}
			try
			{
				int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally
			{
				// Only a connection this method opened is closed again, and this also happens when
				// the insert throws.
				if (previousConnectionState == ConnectionState.Closed)
				{
					this.Adapter.InsertCommand.Connection.Close();
				}
			}
		}
	}
}
