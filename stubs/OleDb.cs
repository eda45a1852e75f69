// Stand-in for the Microsoft Access database engine's OLE DB provider (ACE OLE DB, Windows only).
// Mono's System.Data.OleDb throws NotImplementedException, so these classes, compiled into the
// program, take the framework's place. Each command hands its SQL text unchanged to SQLite through
// Mono.Data.Sqlite, its parameters bound in order to the ? marks. The connection opens the file
// named by "Data Source" in the connection string; Provider and the other keys are ignored.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only three members exist here, with the real OleDbType values; the real enum has many more.
    /// </summary>
    public enum OleDbType
    {
        Integer = 3,
        WChar = 130,
        VarWChar = 202
    }

    public class OleDbConnection : DbConnection
    {
        private string connectionString = "";

        internal SqliteConnection Inner;

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                b.ConnectionString = connectionString;
                object file;
                return b.TryGetValue("Data Source", out file) ? file.ToString() : "";
            }
        }

        public override string ServerVersion { get { return "SQLite"; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            // FailIfMissing: a wrong path is an error, not a new empty database.
            SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
            b.DataSource = DataSource;
            b.FailIfMissing = true;
            // Opening an already open connection closes and reopens it here, where the real
            // OleDbConnection throws InvalidOperationException.
            Close();
            Inner = new SqliteConnection(b.ToString());
            Inner.Open();
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // Always throws here, while the real OleDbConnection asks the provider to change the
            // database.
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = this;
            return command;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }

    public class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;

        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }
    }

    public class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public override string CommandText { get; set; }

        /// <summary>
        /// CommandTimeout defaults to 0 here and is never passed on; the real command defaults to
        /// 30 seconds and applies it.
        /// </summary>
        public override int CommandTimeout { get; set; }

        /// <summary>
        /// CommandType is stored but unused, so the text always runs as SQL; the real command
        /// handles StoredProcedure and TableDirect differently.
        /// </summary>
        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        // None: the data adapter runs inserts without reading rows back.
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection
        {
            get { return (OleDbConnection)DbConnection; }
            set { DbConnection = value; }
        }

        protected override DbConnection DbConnection { get; set; }

        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel and Prepare do nothing here; the real command forwards both to the provider.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteScalar();
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ToSqlite().ExecuteReader(behavior);
        }

        private SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Inner == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            OleDbTransaction transaction = Transaction as OleDbTransaction;
            SqliteCommand command = new SqliteCommand(CommandText, Connection.Inner, transaction == null ? null : transaction.Inner);
            foreach (OleDbParameter p in parameters)
            {
                SqliteParameter sp = new SqliteParameter();
                // Only each Value reaches SQLite. Names, types, sizes and directions are dropped,
                // so output parameters stay unset, unlike with the real command.
                sp.Value = p.Value ?? DBNull.Value;
                command.Parameters.Add(sp);
            }
            return command;
        }
    }

    public class OleDbParameter : DbParameter
    {
        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, ParameterDirection direction, byte precision,
            byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
        {
            // The type, precision and scale arguments are ignored here; the real parameter keeps
            // them.
            ParameterName = name;
            Size = size;
            Direction = direction;
            SourceColumn = sourceColumn;
            SourceVersion = sourceVersion;
            SourceColumnNullMapping = sourceColumnNullMapping;
            Value = value;
        }

        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
        }
    }

    public class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public override int Count { get { return list.Count; } }

        public override bool IsFixedSize { get { return false; } }

        public override bool IsReadOnly { get { return false; } }

        public override bool IsSynchronized { get { return false; } }

        public override object SyncRoot { get { return list; } }

        public override int Add(object value)
        {
            list.Add((OleDbParameter)value);
            return list.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            list.Clear();
        }

        public override bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)list).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return list.IndexOf(value as OleDbParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return list.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            list.Insert(index, (OleDbParameter)value);
        }

        public override void Remove(object value)
        {
            list.Remove(value as OleDbParameter);
        }

        public override void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            list.RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return list[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return list[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            list[index] = (OleDbParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            list[IndexOf(parameterName)] = (OleDbParameter)value;
        }
    }

    /// <summary>
    /// Only DbDataAdapter's members exist here; the real OleDbDataAdapter adds constructors taking
    /// a command or SQL text.
    /// </summary>
    public class OleDbDataAdapter : DbDataAdapter
    {
    }
}
