// Stand-in for SQL Server, which can't be had here: an ADO.NET provider (factory, connection, command,
// data adapter, reader) that takes the T-SQL ShopSys sends, turns it into SQLite (TSql.cs) and runs it with
// Mono.Data.Sqlite. One database file per database name ("Database" / "Initial Catalog" of the connection
// string) in the program's folder (its application base, as the program's mySub.Root names it). Registered in the program's config file under system.data/DbProviderFactories.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    public class StandInDataAdapter : DbDataAdapter
    {
    }

    public class StandInConnection : DbConnection
    {
        static readonly object InitLock = new object();
        internal SqliteConnection Inner;
        string connectionString = "";

        static StandInConnection()
        {
            SqliteFunction.RegisterFunction(typeof(MyGetPy));
            SqliteFunction.RegisterFunction(typeof(ObjectProperty));
            SqliteFunction.RegisterFunction(typeof(Year));
            SqliteFunction.RegisterFunction(typeof(Month));
            SqliteFunction.RegisterFunction(typeof(Day));
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database
        {
            get
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object v;
                return b.TryGetValue("Database", out v) || b.TryGetValue("Initial Catalog", out v) ? v.ToString() : "master";
            }
        }

        public override string DataSource
        {
            // Unlike SqlConnection, whose DataSource is the server name, this is a file path made
            // of the application base, the database name and .db, so with no Database or Initial
            // Catalog it is master.db.
            get { return AppDomain.CurrentDomain.SetupInformation.ApplicationBase + Database + ".db"; }
        }

        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// Calling Open on an open connection makes a new inner connection in place of the old one,
        /// where SqlConnection throws InvalidOperationException.
        /// </summary>
        public override void Open()
        {
            Inner = new SqliteConnection("Data Source=" + DataSource + ";Version=3;Pooling=False;Default Timeout=60");
            Inner.Open();
            Run("PRAGMA busy_timeout=60000");
            lock (InitLock)
            {
                Run("CREATE TABLE IF NOT EXISTS sys_functions (name TEXT PRIMARY KEY, body TEXT)");
                Run(@"CREATE VIEW IF NOT EXISTS sysobjects AS SELECT rowid AS id, name, type FROM sqlite_master
                      WHERE type IN ('table','view') AND name NOT IN ('sys_functions','sysobjects') AND name NOT LIKE 'sqlite%'
                      UNION ALL SELECT -rowid, name, 'FN' FROM sys_functions");
                // Letters is static, so the myGetPy table loads once per process, from the first
                // opened database that stores one; in SQL Server each database runs its own
                // function.
                if (MyGetPy.Letters == null)
                {
                    object body = new SqliteCommand("SELECT body FROM sys_functions WHERE name='myGetPy'", Inner).ExecuteScalar();
                    if (body is string) MyGetPy.Load((string)body);
                }
            }
        }

        internal int Run(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, Inner))
                return cmd.ExecuteNonQuery();
        }

        public override void Close()
        {
            if (Inner != null) { Inner.Dispose(); Inner = null; }
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(); }

        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }

        /// <summary>backup database ... to disk='path': a copy of the database file.</summary>
        internal void Backup(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            if (File.Exists(path)) File.Delete(path);
            Run("VACUUM INTO '" + path.Replace("'", "''") + "'");
        }

        /// <summary>restore database ... from disk='path': the backup file replaces the database file.</summary>
        internal void Restore(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path)) throw new FileNotFoundException("Cannot open backup device '" + path + "'.");
            using (SqliteConnection bak = new SqliteConnection("Data Source=" + path + ";Version=3;Pooling=False;Read Only=True"))
            using (SqliteCommand check = new SqliteCommand("SELECT count(1) FROM sqlite_master", bak))
            {
                bak.Open();   // a file that is no backup is refused before the database is touched
                check.ExecuteScalar();
            }
            Close();
            File.Copy(path, DataSource, true);
            Open();
        }
    }

    public class StandInCommand : DbCommand
    {
        readonly SqliteCommand parameters = new SqliteCommand();

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout starts at 0 and is never read, where SqlCommand defaults to 30 seconds
        /// and stops longer commands; CommandType is ignored too.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters.Parameters; } }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return parameters.CreateParameter(); }

        public override int ExecuteNonQuery()
        {
            return Execute().RecordsAffected;
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader r = Execute())
                return r.Read() ? r.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The behavior flags are ignored, so with CloseConnection the connection is not closed
            // when the reader closes, as it would be with SqlCommand.
            return Execute();
        }

        StandInReader Execute()
        {
            StandInConnection conn = (StandInConnection)Connection;
            List<ResultSet> results = new List<ResultSet>();
            int affected = -1;
            foreach (Statement st in TSql.Translate(CommandText ?? ""))
            {
                if (st.Backup != null) { conn.Backup(st.Backup); continue; }
                if (st.Restore != null) { conn.Restore(st.Restore); continue; }
                if (st.Function != null)
                {
                    if (st.Function.Equals("myGetPy", StringComparison.OrdinalIgnoreCase)) MyGetPy.Load(st.Body);
                    using (SqliteCommand f = new SqliteCommand("INSERT OR REPLACE INTO sys_functions (name, body) VALUES (@n, @b)", conn.Inner))
                    {
                        f.Parameters.AddWithValue("@n", st.Function);
                        f.Parameters.AddWithValue("@b", st.Body);
                        f.ExecuteNonQuery();
                    }
                    continue;
                }
                using (SqliteCommand cmd = new SqliteCommand(st.Sql, conn.Inner))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0)
                        results.Add(ResultSet.Read(r));
                    else if (r.RecordsAffected >= 0)
                        affected = Math.Max(affected, 0) + r.RecordsAffected;
                }
            }
            return new StandInReader(results, affected);
        }
    }
}
