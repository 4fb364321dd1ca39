// Stand-in for the Access database engine (Jet OLE DB provider). Mono's System.Data.OleDb only
// throws NotImplementedException and Jet is not available, so this file, compiled into the program
// (its types win over the framework's, warning CS0436), defines the System.Data.OleDb classes the
// program calls and serves every command from SQLite through Mono.Data.Sqlite. Jet work it does:
// positional '?' parameters bound in the order they were added, the Jet derived table
// "[select ...]. AS t1" run as "(select ...) AS t1", and "SELECT @@IDENTITY" answered with the
// connection's last inserted row id as Int32. "Data Source" of the connection string names the
// SQLite database file.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer = 3, Single = 4, Double = 5, Date = 7, Boolean = 11, WChar = 130, VarWChar = 202, LongVarWChar = 203 }

    public sealed class OleDbConnection : DbConnection
    {
        private SqliteConnection _sqlite;

        public OleDbConnection() : this("") { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override ConnectionState State => _sqlite == null ? ConnectionState.Closed : _sqlite.State;
        public override string Database => "";
        public override string DataSource => "";
        public override string ServerVersion => "";

        internal SqliteConnection Sqlite => _sqlite;

        // Takes only "Data Source" of the Jet connection string and resolves |DataDirectory|.
        private string SqlitePath()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? "" };
            object source;
            if (!builder.TryGetValue("Data Source", out source) || string.IsNullOrEmpty(source as string))
                throw new InvalidOperationException("The connection string has no Data Source.");
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            string path = ((string)source).Replace('\\', '/');
            const string macro = "|DataDirectory|";
            if (path.StartsWith(macro, StringComparison.OrdinalIgnoreCase))
                path = dir.Replace('\\', '/').TrimEnd('/') + "/" + path.Substring(macro.Length).TrimStart('/');
            return path;
        }

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            if (_sqlite != null) _sqlite.Dispose();
            _sqlite = new SqliteConnection("Data Source=" + SqlitePath() + ";Version=3;FailIfMissing=True");
            _sqlite.Open();
        }

        public override void Close() { if (_sqlite != null) _sqlite.Close(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _sqlite != null) { _sqlite.Dispose(); _sqlite = null; }
            base.Dispose(disposing);
        }

        public new OleDbCommand CreateCommand() => new OleDbCommand("", this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        /// <summary>
        /// This stub refuses transactions with NotSupportedException, unlike System.Data.OleDb,
        /// where BeginTransaction starts an OleDbTransaction on the open connection.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private static readonly Regex JetDerivedTable = new Regex(@"\[(\s*select\s[^\]]*)\]\.", RegexOptions.IgnoreCase);
        private static readonly Regex Identity = new Regex(@"^\s*select\s+@@identity\s*;?\s*$", RegexOptions.IgnoreCase);
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand() : this("", null) { }
        public OleDbCommand(string cmdText) : this(cmdText, null) { }
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            CommandType = CommandType.Text;
            UpdatedRowSource = UpdateRowSource.Both;
            CommandTimeout = 30;
            DesignTimeVisible = true;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public new OleDbConnection Connection { get; set; }
        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }
        protected override DbTransaction DbTransaction { get; set; }
        public new OleDbParameterCollection Parameters => _parameters;
        protected override DbParameterCollection DbParameterCollection => _parameters;

        /// <summary>
        /// Prepare and Cancel do nothing in this stub, whereas the OleDb command passes both on to
        /// the provider.
        /// </summary>
        public override void Prepare() { }
        public override void Cancel() { }
        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        public override int ExecuteNonQuery() => ToSqlite().ExecuteNonQuery();

        public override object ExecuteScalar()
        {
            object result = ToSqlite().ExecuteScalar();
            // Jet returns @@IDENTITY as Int32, and the program casts it with (int).
            return Identity.IsMatch(CommandText ?? "") ? Convert.ToInt32(result) : result;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ToSqlite().ExecuteReader(behavior);

        // Builds the SQLite command: Jet SQL translated, OleDb parameters bound by position.
        private SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteCommand requires an open connection.");
            string sql = CommandText ?? "";
            sql = Identity.IsMatch(sql) ? "SELECT last_insert_rowid()" : JetDerivedTable.Replace(sql, "($1)");
            var cmd = new SqliteCommand(sql, Connection.Sqlite) { CommandTimeout = CommandTimeout };
            // Only Value is passed on. Direction, OleDbType, Size and ParameterName are dropped,
            // so output and return-value parameters never get a value here, unlike OleDb, which
            // writes them back after execution.
            foreach (OleDbParameter p in _parameters)
            {
                object v = p.Value;
                if (v == null) v = DBNull.Value;
                else if (v is bool) v = (bool)v ? 1 : 0;
                cmd.Parameters.Add(new SqliteParameter { Value = v });
            }
            return cmd;
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { ParameterName = ""; SourceColumn = ""; SourceVersion = DataRowVersion.Current; Direction = ParameterDirection.Input; }
        public OleDbParameter(string name, object value) : this() { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType type, int size, string sourceColumn) : this()
        {
            ParameterName = name; OleDbType = type; Size = size; SourceColumn = sourceColumn;
        }

        /// <summary>
        /// In this stub OleDbType and DbType are stored separately, whereas in System.Data.OleDb
        /// setting either one also changes the other.
        /// </summary>
        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _list = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value) { _list.Add(value); return value; }
        /// <summary>
        /// Neither Add checks its argument here. The OleDb collection throws ArgumentNullException
        /// for null and ArgumentException for a parameter that a collection already holds.
        /// </summary>
        public override int Add(object value) { _list.Add((OleDbParameter)value); return _list.Count - 1; }
        public OleDbParameter AddWithValue(string parameterName, object value) => Add(new OleDbParameter(parameterName, value));
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => _list.Clear();
        public override bool Contains(object value) => _list.Contains(value as OleDbParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_list).CopyTo(array, index);
        public override int Count => _list.Count;
        public override IEnumerator GetEnumerator() => _list.GetEnumerator();
        public override int IndexOf(object value) => _list.IndexOf(value as OleDbParameter);
        public override int IndexOf(string parameterName) => _list.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => _list.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => _list.Remove(value as OleDbParameter);
        public override void RemoveAt(int index) => _list.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _list.RemoveAt(IndexOf(parameterName));
        public override object SyncRoot => ((ICollection)_list).SyncRoot;
        public new OleDbParameter this[int index] { get { return _list[index]; } set { _list[index] = value; } }
        public new OleDbParameter this[string parameterName]
        {
            get { return _list[IndexOf(parameterName)]; }
            set { _list[IndexOf(parameterName)] = value; }
        }
        protected override DbParameter GetParameter(int index) => _list[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        protected override void SetParameter(int index, DbParameter value) => _list[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (OleDbParameter)value;
    }

    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    public sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping) { }
        public new OleDbCommand Command => (OleDbCommand)base.Command;
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString)) { }

        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new OleDbCommand DeleteCommand { get { return (OleDbCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        public event OleDbRowUpdatedEventHandler RowUpdated;

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            => new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            RowUpdated?.Invoke(this, (OleDbRowUpdatedEventArgs)value);
        }
    }
}
