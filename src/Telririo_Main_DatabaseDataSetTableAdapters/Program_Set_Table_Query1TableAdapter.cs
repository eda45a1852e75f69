/*
 * Reads the rows of a stored query for one program set file. Each row holds the message,
 * description, ID, wav file name and play length of four joined message records. There are no
 * insert or delete commands, so the adapter only loads data. The adapter, the connection from
 * settings and the one select command are built the first time they are used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads the sequences of one program set, in order, with every segment's message.
	/// </summary>
	public class Program_Set_Table_Query1TableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		/// <summary>
		/// Holds one command, the lookup by file name.
		/// </summary>
		private OleDbCommand[] _commandCollection;
		/// <summary>
		/// True from the constructor, so Fill empties the table before loading.
		/// </summary>
		private bool _clearBeforeFill;

		public Program_Set_Table_Query1TableAdapter()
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
				// Only the select commands need the new connection. The adapter has no commands of
				// its own until Fill assigns one.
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
			tableMapping.DataSetTable = "Program Set Table Query1";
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
			// Each row carries four sets of message columns, one per aliased join, from Message
			// Table through Message Table_3. Rows come ordered by sequence ID.
			this._commandCollection[0].CommandText = "SELECT [File Name], [Message Table.Message], [Message Table.Description], [Message Table.ID], [Message Table.Wav File Name], [Message Table.Play Length], [Message Table_1.Message], [Message Table_1.Description], [Message Table_1.ID], [Message Table_1.Wav File Name], [Message Table_1.Play Length], [Message Table_2.Message], [Message Table_2.Description], [Message Table_2.ID], [Message Table_2.Wav File Name], [Message Table_2.Play Length], [Message Table_3.Message], [Message Table_3.Description], [Message Table_3.ID], [Message Table_3.Wav File Name], [Message Table_3.Play Length] FROM [Program Set Table Query1] WHERE [File Name] = ? ORDER BY [Sequence ID]";
			this._commandCollection[0].CommandType = CommandType.Text;
			this._commandCollection[0].Parameters.Add(new OleDbParameter("File_Name", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "File Name", DataRowVersion.Current, false, null));
		}

		public virtual int Fill(Telririo_Main_DatabaseDataSet.Program_Set_Table_Query1DataTable dataTable, string File_Name)
		{
			// The shared adapter gets this select command on every call, so the command is always
			// the one Fill runs.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// A null name becomes DBNull, which matches no row, so the table ends up empty and 0
			// is returned.
			this.Adapter.SelectCommand.Parameters[0].Value = ((object)File_Name) ?? DBNull.Value;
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
