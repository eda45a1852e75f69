/*
 * Reads rows of the saved query [Message Table Query] into its typed table, ordered by ID, using
 * two select commands held in one lazily built array. Fill runs the first, which takes only a
 * customer pattern. FillBy runs the second, which adds patterns for gender, application,
 * certification, language and description. Both keep only messages whose code begins with M and
 * whose customer is 'All' or matches the given pattern. Each call first sets the adapter's
 * SelectCommand, so the method that ran last decides which command the adapter holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters
{
	/// <summary>
	/// Reads the messages (codes M...) of one customer with their lookup values.
	/// </summary>
	public class Message_Table_QueryTableAdapter : Component
	{
		private OleDbDataAdapter _adapter;
		private OleDbConnection _connection;
		private OleDbCommand[] _commandCollection;
		private bool _clearBeforeFill;

		public Message_Table_QueryTableAdapter()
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
			tableMapping.DataSetTable = "Message Table Query";
			this._adapter.TableMappings.Add(tableMapping);
		}

		private void InitConnection()
		{
			this._connection = new OleDbConnection();
			this._connection.ConnectionString = TorlaTec.Properties.Settings.Default.Telririo_Main_DatabaseConnectionString;
		}

		private void InitCommandCollection()
		{
			// The two commands share the connection; index 0 serves Fill and index 1 serves
			// FillBy.
			this._commandCollection = new OleDbCommand[2];
			this._commandCollection[0] = new OleDbCommand();
			this._commandCollection[0].Connection = this.Connection;
			this._commandCollection[0].CommandText = "SELECT Message, Description, ID, [Wav File Name], [Play Length], Application, Certification, Gender, Language, Customer FROM [Message Table Query] WHERE Message LIKE 'M%' AND (Customer LIKE 'All' OR Customer LIKE ?) ORDER BY ID";
			this._commandCollection[0].CommandType = CommandType.Text;
			// Customer is matched with LIKE, so a pattern such as "%" admits every customer's
			// messages, not just one customer's.
			this._commandCollection[0].Parameters.Add(new OleDbParameter("Customer", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Customer", DataRowVersion.Current, false, null));
			this._commandCollection[1] = new OleDbCommand();
			this._commandCollection[1].Connection = this.Connection;
			this._commandCollection[1].CommandText = "SELECT Message, Description, ID, [Wav File Name], [Play Length], Application, Certification, Gender, Language, Customer FROM [Message Table Query] WHERE Gender LIKE ? AND Application LIKE ? AND Certification LIKE ? AND Language LIKE ? AND Description LIKE ? AND Message LIKE 'M%' AND (Customer LIKE 'All' OR Customer LIKE ?) ORDER BY ID";
			this._commandCollection[1].CommandType = CommandType.Text;
			// The question marks are filled by position, so these six must stay in the order
			// Gender, Application, Certification, Language, Description, Customer, as in the WHERE
			// clause.
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Gender", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Gender", DataRowVersion.Current, false, null));
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Application", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Application", DataRowVersion.Current, false, null));
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Certification", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Certification", DataRowVersion.Current, false, null));
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Language", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Language", DataRowVersion.Current, false, null));
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Description", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Description", DataRowVersion.Current, false, null));
			this._commandCollection[1].Parameters.Add(new OleDbParameter("Customer", OleDbType.VarWChar, 255, ParameterDirection.Input, 0, 0, "Customer", DataRowVersion.Current, false, null));
		}

		public virtual int Fill(Telririo_Main_DatabaseDataSet.Message_Table_QueryDataTable dataTable, string Customer)
		{
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// Null becomes DBNull, and LIKE against a null pattern matches nothing, so Fill(table,
			// null) returns only the 'All' rows.
			this.Adapter.SelectCommand.Parameters[0].Value = ((object)Customer) ?? DBNull.Value;
			if (this.ClearBeforeFill == true)
			{
				dataTable.Clear();
			}
			// Returns the number of rows read; 0 leaves the cleared table empty.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		// Each filter is a LIKE pattern; "%" matches every value.
		public virtual int FillBy(Telririo_Main_DatabaseDataSet.Message_Table_QueryDataTable dataTable, string Gender, string Application, string Certification, string Language, string Description, string Customer)
		{
			// For example, "%" for the first four filters and for Customer, with "%fire%" for
			// Description, returns every M message from any customer whose description contains
			// fire. A row whose filtered column is null never matches, even against "%", so FillBy
			// can return fewer rows than Fill for the same customer.
			this.Adapter.SelectCommand = this.CommandCollection[1];
			this.Adapter.SelectCommand.Parameters[0].Value = ((object)Gender) ?? DBNull.Value;
			this.Adapter.SelectCommand.Parameters[1].Value = ((object)Application) ?? DBNull.Value;
			this.Adapter.SelectCommand.Parameters[2].Value = ((object)Certification) ?? DBNull.Value;
			this.Adapter.SelectCommand.Parameters[3].Value = ((object)Language) ?? DBNull.Value;
			this.Adapter.SelectCommand.Parameters[4].Value = ((object)Description) ?? DBNull.Value;
			this.Adapter.SelectCommand.Parameters[5].Value = ((object)Customer) ?? DBNull.Value;
			if (this.ClearBeforeFill == true)
			{
				// This table has no key, so with ClearBeforeFill off, repeated fills stack
				// duplicate rows.
				dataTable.Clear();
			}
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
	}
}
