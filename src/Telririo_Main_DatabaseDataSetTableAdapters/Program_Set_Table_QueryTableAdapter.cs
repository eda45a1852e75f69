/*
 * Runs three parameterized read-only queries against the "Program Set Table Query" source over an
 * OLE DB connection and loads the results into a typed Program_Set_Table_QueryDataTable. The data
 * adapter, the connection and an array of three select commands are each built lazily on first
 * access. Each public query method picks one command from that array and makes it the adapter's
 * SelectCommand. It then copies its string arguments into the command's positional parameters,
 * sending null as DBNull, and calls OleDbDataAdapter.Fill. The Fill variants write into a caller's
 * table and honour ClearBeforeFill, while the GetData variants always return a new table; no
 * insert, update or delete commands are created here.
 */
namespace TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters {

	/// <summary>
	///Represents the connection and commands used to retrieve and save data.
	///</summary>
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.DataObjectAttribute(true)]
	[global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
		", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
	public class Program_Set_Table_QueryTableAdapter : global::System.ComponentModel.Component {
		
		/// <summary>
		/// Created by InitAdapter on the first read of Adapter. It holds the table mapping and
		/// whichever command a query method last assigned as SelectCommand, so that state is shared
		/// by every call on this instance.
		/// </summary>
		private global::System.Data.OleDb.OleDbDataAdapter _adapter;
		
		/// <summary>
		/// Stays null until Connection is read or set; InitConnection then fills it from the
		/// application settings connection string, once per instance.
		/// </summary>
		private global::System.Data.OleDb.OleDbConnection _connection;
		
		/// <summary>
		/// Stays null unless assigned through Transaction. Its value is copied onto the commands
		/// when set and is not read again when a query runs.
		/// </summary>
		private global::System.Data.OleDb.OleDbTransaction _transaction;
		
		/// <summary>
		/// InitCommandCollection fills this with exactly three commands. Index 0 backs Fill and
		/// GetData, index 1 backs FillBy and GetDataBy, and index 2 backs FillBy1 and GetDataBy1.
		/// Those methods select commands by index, so reordering the array changes which query each
		/// method runs.
		/// </summary>
		private global::System.Data.OleDb.OleDbCommand[] _commandCollection;

                /// <summary>
                /// Only Fill, FillBy and FillBy1 read this flag; the GetData methods ignore it
                /// because they always load into a new table.
                /// </summary>
                private bool _clearBeforeFill;
		

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		public Program_Set_Table_QueryTableAdapter() {
			// Defaults to true, so each Fill call replaces the table's rows rather than adding to
			// them unless a caller turns this off.
			this.ClearBeforeFill = true;
		}
		
		/// <summary>
		/// Every query method reaches the adapter through this property rather than the field, so
		/// the table mapping always exists before SelectCommand is assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		protected internal global::System.Data.OleDb.OleDbDataAdapter Adapter {
			get {
				if ((this._adapter == null)) {
					this.InitAdapter();
				}
				return this._adapter;
			}
		}
		
		/// <summary>
		/// Reading creates the connection on demand. Setting it pushes the new connection onto
		/// every existing command, so all queries of this instance can be redirected to another
		/// database at once.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		internal global::System.Data.OleDb.OleDbConnection Connection {
			get {
				if ((this._connection == null)) {
					this.InitConnection();
				}
				return this._connection;
			}
			set {
				// The field is stored before CommandCollection is touched. If the commands are not
				// built yet, InitCommandCollection reads this.Connection and picks up this value
				// instead of building a default connection, provided the value is not null.
				this._connection = value;
				// InitAdapter creates no insert, delete or update command, so these three checks
				// are skipped unless such commands are attached to the adapter some other way.
				if ((this.Adapter.InsertCommand != null)) {
					this.Adapter.InsertCommand.Connection = value;
				}
				if ((this.Adapter.DeleteCommand != null)) {
					this.Adapter.DeleteCommand.Connection = value;
				}
				if ((this.Adapter.UpdateCommand != null)) {
					this.Adapter.UpdateCommand.Connection = value;
				}
				// Reading CommandCollection here forces the three query commands into existence,
				// so every one of them ends up bound to the assigned connection.
				for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
					if ((this.CommandCollection[i] != null)) {
						((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[i])).Connection = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Assigning a transaction enlists all three query commands and any insert, delete or
		/// update commands in it; assigning null detaches them all. The transaction has to belong
		/// to the connection these commands use, as OleDb requires for commands run while a local
		/// transaction is open on that connection.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		internal global::System.Data.OleDb.OleDbTransaction Transaction {
			get {
				return this._transaction;
			}
			set {
				this._transaction = value;
				// Reading CommandCollection builds the commands first if needed, so all three
				// slots are filled when this loop runs.
				for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
					this.CommandCollection[i].Transaction = this._transaction;
				}
				// The Adapter getter creates the adapter whenever it is missing, so in practice
				// only the command null checks decide whether each assignment happens.
				if (((this.Adapter != null) 
							&& (this.Adapter.DeleteCommand != null))) {
					this.Adapter.DeleteCommand.Transaction = this._transaction;
				}
				if (((this.Adapter != null) 
							&& (this.Adapter.InsertCommand != null))) {
					this.Adapter.InsertCommand.Transaction = this._transaction;
				}
				if (((this.Adapter != null) 
							&& (this.Adapter.UpdateCommand != null))) {
					this.Adapter.UpdateCommand.Transaction = this._transaction;
				}
			}
		}
		
		/// <summary>
		/// Builds the three query commands on first read. Connection, Transaction and every query
		/// method reach the commands through this property.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
			get {
				if ((this._commandCollection == null)) {
					this.InitCommandCollection();
				}
				return this._commandCollection;
			}
		}
		
		/// <summary>
		/// When true, Fill, FillBy and FillBy1 empty the target table before loading. When false,
		/// the newly returned rows are added to whatever the table already holds.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		public bool ClearBeforeFill {
			get {
				return this._clearBeforeFill;
			}
			set {
				this._clearBeforeFill = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitAdapter() {
			// The adapter starts without a select command. Each query method assigns one of the
			// CommandCollection entries as SelectCommand just before it fills.
			this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
			global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
			// "Table" is the default source table name a data adapter gives the first result set,
			// so this mapping applies to every query run through this adapter.
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "Program Set Table Query";
			// Only the File Name column is listed. Under the adapter's default missing-mapping
			// action, other returned columns such as Customer or ID pass through under their own
			// names.
			tableMapping.ColumnMappings.Add("File Name", "File Name");
			this._adapter.TableMappings.Add(tableMapping);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitConnection() {
			// Only the connection string is set and the connection is not opened here.
			// OleDbDataAdapter.Fill opens a closed connection for the duration of the fill and
			// closes it again afterwards.
			this._connection = new global::System.Data.OleDb.OleDbConnection();
			// The setting is read when the connection is first built, so a later change to it does
			// not affect an instance whose connection already exists.
			this._connection.ConnectionString = global::TorlaTec.Properties.Settings.Default.Telririo_Main_DatabaseConnectionString;
		}
		
		/// <summary>
		/// Builds the three SELECT commands on the shared connection. OleDb binds ? placeholders by
		/// position, not by name, so in each command the order of the Parameters.Add calls must
		/// match the order of the ? marks in the SQL text. The parameter names only identify
		/// entries in the collection.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitCommandCollection() {
			this._commandCollection = new global::System.Data.OleDb.OleDbCommand[3];
			// Command 0 returns distinct File Name values from rows whose Customer is literally
			// 'All' or matches the single parameter. For example, with the parameter "X1", rows
			// for 'All' and 'X1' contribute their file names, and each name appears once even if
			// several rows share it. The inner derived table selects more columns than the outer
			// query, but only File Name reaches the result.
			this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand();
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Connection = this.Connection;
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).CommandText = "SELECT DISTINCT [File Name]\r\nFROM            (SELECT        [File Name], [Project Name], [Sounder Type], Customer, [Message Table.Message], [Message Table_1.Message], [Message Table_2.Message], \r\n                                                    [Message Table_3.Message]\r\n                          FROM            [Program Set Table Query]\r\n                          WHERE        (Customer LIKE 'All') OR\r\n                                                    (Customer LIKE ?)) derivedtbl_1";
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).CommandType = global::System.Data.CommandType.Text;
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[0])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			// Command 1 returns full rows, not distinct file names. Because AND binds tighter than
			// OR, the WHERE clause is four groups joined by OR. Each group reads: Customer is
			// 'All' or matches its customer parameter, and one of the four message columns matches
			// its message parameter. A row is therefore returned when any single message column
			// matches under its group's customer test. The eight parameters alternate customer and
			// message for Message Table, then _1, _2 and _3. They are declared WChar, while
			// commands 0 and 2 use VarWChar.
			this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand();
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Connection = this.Connection;
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).CommandText = @"SELECT Customer, [File Name], ID, [Message Table.Message], [Message Table_1.Message], [Message Table_2.Message], [Message Table_3.Message], [Project Name], [Sounder Type] FROM [Program Set Table Query] WHERE (Customer LIKE 'All' OR Customer LIKE ?) AND ([Message Table.Message] LIKE ?) OR (Customer LIKE 'All' OR Customer LIKE ?) AND ([Message Table_1.Message] LIKE ?) OR (Customer LIKE 'All' OR Customer LIKE ?) AND ([Message Table_2.Message] LIKE ?) OR (Customer LIKE 'All' OR Customer LIKE ?) AND ([Message Table_3.Message] LIKE ?)";
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).CommandType = global::System.Data.CommandType.Text;
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_Message", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table.Message", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer1", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_1_Message", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table_1.Message", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer2", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_2_Message", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table_2.Message", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer3", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[1])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_3_Message", global::System.Data.OleDb.OleDbType.WChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table_3.Message", global::System.Data.DataRowVersion.Current, false, null));
			// Command 2 returns distinct File Name values with the same four-way OR as command 1,
			// but each group also requires Project Name and Sounder Type to match. The first group
			// lists its message test before project and sounder, while the other three list it
			// after them. The sixteen parameters below follow exactly that order: Customer,
			// Message, Project, Sounder, then Customer1, Project1, Sounder1, Message1, and
			// likewise for the groups ending in 2 and 3.
			this._commandCollection[2] = new global::System.Data.OleDb.OleDbCommand();
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Connection = this.Connection;
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).CommandText = "SELECT DISTINCT [File Name]\r\nFROM            (SELECT        Customer, [File Name], [Message Table.Message], [Message Table_1.Message], [Message Table_2.Message], [Message Table_3.Message], \r\n                                                    [Project Name], [Sounder Type]\r\n                          FROM            [Program Set Table Query]\r\n                          WHERE        (Customer LIKE 'All' OR\r\n                                                    Customer LIKE ?) AND ([Message Table.Message] LIKE ?) AND ([Project Name] LIKE ?) AND ([Sounder Type] LIKE ?) OR\r\n                                                    (Customer LIKE 'All' OR\r\n                                                    Customer LIKE ?) AND ([Project Name] LIKE ?) AND ([Sounder Type] LIKE ?) AND ([Message Table_1.Message] LIKE ?) OR\r\n                                                    (Customer LIKE 'All' OR\r\n                                                    Customer LIKE ?) AND ([Project Name] LIKE ?) AND ([Sounder Type] LIKE ?) AND ([Message Table_2.Message] LIKE ?) OR\r\n                                                    (Customer LIKE 'All' OR\r\n                                                    Customer LIKE ?) AND ([Project Name] LIKE ?) AND ([Sounder Type] LIKE ?) AND ([Message Table_3.Message] LIKE ?)) derivedtbl_1";
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).CommandType = global::System.Data.CommandType.Text;
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_Message", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table.Message", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Project_Name", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Project Name", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Sounder_Type", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Sounder Type", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer1", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Project_Name1", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Project Name", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Sounder_Type1", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Sounder Type", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_1_Message", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table_1.Message", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer2", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Project_Name2", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Project Name", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Sounder_Type2", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Sounder Type", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_2_Message", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table_2.Message", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Customer3", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Customer", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Project_Name3", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Project Name", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Sounder_Type3", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Sounder Type", global::System.Data.DataRowVersion.Current, false, null));
			((global::System.Data.OleDb.OleDbCommand)(this._commandCollection[2])).Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Message_Table_3_Message", global::System.Data.OleDb.OleDbType.VarWChar, 255, global::System.Data.ParameterDirection.Input, 0, 0, "Message Table_3.Message", global::System.Data.DataRowVersion.Current, false, null));
		}

                /// <summary>
                /// Loads into the caller's table the distinct file names available to one customer
                /// plus those marked 'All', and returns the row count that Fill reports. The
                /// attribute marks it as the default Fill method for data-binding designers.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
                public virtual int Fill(Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable dataTable, string Customer) {
			// The command must be selected on every call, because the other query methods leave
			// their own command as SelectCommand on the shared adapter.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// A null customer is sent as DBNull. A LIKE test against NULL is never true, so only
			// rows whose Customer is 'All' come back.
			if ((Customer == null)) {
				this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else {
                                // The value reaches the database as a parameter, not as part of
                                // the SQL text, and is compared with LIKE. Any wildcard characters
                                // in it act as patterns; without any, it has to match the whole
                                // Customer value.
                                this.Adapter.SelectCommand.Parameters[0].Value = ((object)(Customer));
			}
			// With ClearBeforeFill true, rows from an earlier fill are removed first; otherwise
			// the new rows are added to them.
			if ((this.ClearBeforeFill == true)) {
				dataTable.Clear();
			}
			// Fill opens the connection if it is closed, runs command 0 and returns the number of
			// rows added. Because of DISTINCT, three matching rows that share one file name add a
			// single row. A database error reaches the caller as an exception.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
		
                /// <summary>
                /// Runs the same query as Fill but always returns a new table, so ClearBeforeFill
                /// has no effect here. The attribute marks it as the default Select method for
                /// data-binding designers.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
                public virtual Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable GetData(string Customer) {
			// Command 0 is assigned again here, since an earlier FillBy or FillBy1 call may have
			// left a different command as SelectCommand.
			this.Adapter.SelectCommand = this.CommandCollection[0];
			if ((Customer == null)) {
				this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[0].Value = ((object)(Customer));
			}
                        // A new table on each call means results from earlier calls are never
                        // merged into it.
                        Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable dataTable = new Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable();
			// The count returned by Fill is discarded; the same number is available from the
			// returned table's Rows.Count.
			this.Adapter.Fill(dataTable);
			return dataTable;
		}
		
                /// <summary>
                /// Loads full rows whose customer is 'All' or matches, and whose message in any of
                /// the four message columns matches the paired pattern. Each group takes its own
                /// customer value. Passing one customer to all four customer parameters applies a
                /// single customer filter everywhere, while differing values filter each message
                /// column for a different customer.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
                public virtual int FillBy(Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable dataTable, string Customer, string Message_Table_Message, string Customer1, string Message_Table_1_Message, string Customer2, string Message_Table_2_Message, string Customer3, string Message_Table_3_Message) {
			// Uses command 1. Parameters 0 to 7 are set in the same alternating customer and
			// message order in which the ? marks appear in its SQL.
			this.Adapter.SelectCommand = this.CommandCollection[1];
			// A null argument becomes DBNull, which makes its LIKE test fail. A null message value
			// disables that message column's whole group, and a null customer value limits its
			// group to rows with Customer 'All'. For example, Customer "X1", Message_Table_Message
			// "Hello" and all other arguments null return rows for 'All' or 'X1' whose Message
			// Table.Message is "Hello". Groups 1 to 3 return nothing because their message values
			// are null.
			if ((Customer == null)) {
				this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[0].Value = ((object)(Customer));
			}
			if ((Message_Table_Message == null)) {
				this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Message_Table_Message));
			}
			if ((Customer1 == null)) {
				this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Customer1));
			}
			if ((Message_Table_1_Message == null)) {
				this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[3].Value = ((object)(Message_Table_1_Message));
			}
			if ((Customer2 == null)) {
				this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[4].Value = ((object)(Customer2));
			}
			if ((Message_Table_2_Message == null)) {
				this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[5].Value = ((object)(Message_Table_2_Message));
			}
			if ((Customer3 == null)) {
				this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[6].Value = ((object)(Customer3));
			}
			if ((Message_Table_3_Message == null)) {
				this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[7].Value = ((object)(Message_Table_3_Message));
			}
			// Follows the same ClearBeforeFill rule as Fill before loading.
			if ((this.ClearBeforeFill == true)) {
				dataTable.Clear();
			}
			// A row that satisfies several of the four groups is still returned only once, since
			// the groups are combined in one WHERE clause.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

                /// <summary>
                /// Takes the same arguments, null handling and query as FillBy, but returns a new
                /// table regardless of ClearBeforeFill.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable GetDataBy(string Customer, string Message_Table_Message, string Customer1, string Message_Table_1_Message, string Customer2, string Message_Table_2_Message, string Customer3, string Message_Table_3_Message) {
			// Uses command 1. Argument positions, not names, decide which ? receives each value,
			// so the order here must stay aligned with that command's parameter list.
			this.Adapter.SelectCommand = this.CommandCollection[1];
			if ((Customer == null)) {
				this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[0].Value = ((object)(Customer));
			}
			if ((Message_Table_Message == null)) {
				this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Message_Table_Message));
			}
			if ((Customer1 == null)) {
				this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Customer1));
			}
			if ((Message_Table_1_Message == null)) {
				this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[3].Value = ((object)(Message_Table_1_Message));
			}
			if ((Customer2 == null)) {
				this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[4].Value = ((object)(Customer2));
			}
			if ((Message_Table_2_Message == null)) {
				this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[5].Value = ((object)(Message_Table_2_Message));
			}
			if ((Customer3 == null)) {
				this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[6].Value = ((object)(Customer3));
			}
			if ((Message_Table_3_Message == null)) {
				this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[7].Value = ((object)(Message_Table_3_Message));
			}
                        // Always a fresh table, so results of earlier calls are never included.
                        Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable dataTable = new Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable();
			this.Adapter.Fill(dataTable);
			return dataTable;
		}
		
                /// <summary>
                /// Loads the distinct file names for which any one of the four message columns
                /// matches its pattern, while customer (or 'All'), project name and sounder type
                /// also match that group's values. It takes sixteen arguments, four per group.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
                public virtual int FillBy1(Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable dataTable, string Customer, string Message_Table_Message, string Project_Name, string Sounder_Type, string Customer1, string Project_Name1, string Sounder_Type1, string Message_Table_1_Message, string Customer2, string Project_Name2, string Sounder_Type2, string Message_Table_2_Message, string Customer3, string Project_Name3, string Sounder_Type3, string Message_Table_3_Message) {
			// Uses command 2. Its argument order differs between groups, with the message second
			// in the first group and last in the other three, mirroring the SQL. Callers must pass
			// values in that parameter order, not grouped by meaning.
			this.Adapter.SelectCommand = this.CommandCollection[2];
			// A null project, sounder or message value makes its whole group match no rows, and a
			// null customer value limits its group to rows with Customer 'All'. For example,
			// Customer "X1", Message_Table_Message "Hello", Project_Name "P1", Sounder_Type "S1"
			// and all other arguments null return the file names of rows for 'All' or 'X1' with
			// project 'P1', sounder 'S1' and Message Table.Message "Hello".
			if ((Customer == null)) {
				this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[0].Value = ((object)(Customer));
			}
			if ((Message_Table_Message == null)) {
				this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Message_Table_Message));
			}
			if ((Project_Name == null)) {
				this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Project_Name));
			}
			if ((Sounder_Type == null)) {
				this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[3].Value = ((object)(Sounder_Type));
			}
			if ((Customer1 == null)) {
				this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[4].Value = ((object)(Customer1));
			}
			if ((Project_Name1 == null)) {
				this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[5].Value = ((object)(Project_Name1));
			}
			if ((Sounder_Type1 == null)) {
				this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[6].Value = ((object)(Sounder_Type1));
			}
			if ((Message_Table_1_Message == null)) {
				this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[7].Value = ((object)(Message_Table_1_Message));
			}
			if ((Customer2 == null)) {
				this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[8].Value = ((object)(Customer2));
			}
			if ((Project_Name2 == null)) {
				this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[9].Value = ((object)(Project_Name2));
			}
			if ((Sounder_Type2 == null)) {
				this.Adapter.SelectCommand.Parameters[10].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[10].Value = ((object)(Sounder_Type2));
			}
			if ((Message_Table_2_Message == null)) {
				this.Adapter.SelectCommand.Parameters[11].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[11].Value = ((object)(Message_Table_2_Message));
			}
			if ((Customer3 == null)) {
				this.Adapter.SelectCommand.Parameters[12].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[12].Value = ((object)(Customer3));
			}
			if ((Project_Name3 == null)) {
				this.Adapter.SelectCommand.Parameters[13].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[13].Value = ((object)(Project_Name3));
			}
			if ((Sounder_Type3 == null)) {
				this.Adapter.SelectCommand.Parameters[14].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[14].Value = ((object)(Sounder_Type3));
			}
			if ((Message_Table_3_Message == null)) {
				this.Adapter.SelectCommand.Parameters[15].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[15].Value = ((object)(Message_Table_3_Message));
			}
			// The target table is emptied first only when ClearBeforeFill is true, as in Fill and
			// FillBy.
			if ((this.ClearBeforeFill == true)) {
				dataTable.Clear();
			}
			// Because command 2 wraps the filter in SELECT DISTINCT, the count is the number of
			// different file names, not the number of matching rows.
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}
		
                /// <summary>
                /// Takes the same sixteen arguments and null rules as FillBy1, but returns the
                /// distinct file names in a new table and ignores ClearBeforeFill.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable GetDataBy1(string Customer, string Message_Table_Message, string Project_Name, string Sounder_Type, string Customer1, string Project_Name1, string Sounder_Type1, string Message_Table_1_Message, string Customer2, string Project_Name2, string Sounder_Type2, string Message_Table_2_Message, string Customer3, string Project_Name3, string Sounder_Type3, string Message_Table_3_Message) {
			// Command 2 is reassigned because the shared adapter may still hold the command from a
			// previous call.
			this.Adapter.SelectCommand = this.CommandCollection[2];
			if ((Customer == null)) {
				this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[0].Value = ((object)(Customer));
			}
			if ((Message_Table_Message == null)) {
				this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Message_Table_Message));
			}
			if ((Project_Name == null)) {
				this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[2].Value = ((object)(Project_Name));
			}
			if ((Sounder_Type == null)) {
				this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[3].Value = ((object)(Sounder_Type));
			}
			if ((Customer1 == null)) {
				this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[4].Value = ((object)(Customer1));
			}
			if ((Project_Name1 == null)) {
				this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[5].Value = ((object)(Project_Name1));
			}
			if ((Sounder_Type1 == null)) {
				this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[6].Value = ((object)(Sounder_Type1));
			}
			if ((Message_Table_1_Message == null)) {
				this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[7].Value = ((object)(Message_Table_1_Message));
			}
			if ((Customer2 == null)) {
				this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[8].Value = ((object)(Customer2));
			}
			if ((Project_Name2 == null)) {
				this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[9].Value = ((object)(Project_Name2));
			}
			if ((Sounder_Type2 == null)) {
				this.Adapter.SelectCommand.Parameters[10].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[10].Value = ((object)(Sounder_Type2));
			}
			if ((Message_Table_2_Message == null)) {
				this.Adapter.SelectCommand.Parameters[11].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[11].Value = ((object)(Message_Table_2_Message));
			}
			if ((Customer3 == null)) {
				this.Adapter.SelectCommand.Parameters[12].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[12].Value = ((object)(Customer3));
			}
			if ((Project_Name3 == null)) {
				this.Adapter.SelectCommand.Parameters[13].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[13].Value = ((object)(Project_Name3));
			}
			if ((Sounder_Type3 == null)) {
				this.Adapter.SelectCommand.Parameters[14].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[14].Value = ((object)(Sounder_Type3));
			}
			if ((Message_Table_3_Message == null)) {
				this.Adapter.SelectCommand.Parameters[15].Value = global::System.DBNull.Value;
			}
			else {
                                this.Adapter.SelectCommand.Parameters[15].Value = ((object)(Message_Table_3_Message));
			}
                        // The returned table holds only this call's results; the count Fill
                        // reports is not passed back, but it equals the table's Rows.Count.
                        Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable dataTable = new Telririo_Main_DatabaseDataSet.Program_Set_Table_QueryDataTable();
			this.Adapter.Fill(dataTable);
			return dataTable;
		}
	}
}
#pragma warning restore 1591
