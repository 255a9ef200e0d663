/*
 * Runs SQL text against the "ShopSys" connection string from the config file, through whichever
 * ADO.NET provider that entry names. Each call opens its own connection, runs one command with a
 * 120-second timeout and closes the connection. Calls therefore share no connection or
 * transaction. Table, Exec and ExecuteScalar log the error together with the SQL and return null,
 * 0 or null instead of throwing.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

/// <summary>
/// 连接字符串中的项
/// </summary>
public enum SqlConnItem
{
    Database
}

/// <summary>
/// 数据库操作（连接字符串与驱动取自配置文件 connectionStrings 的 "ShopSys" 项）
/// </summary>
public class mySQL
{
    /// <summary>
    /// Read from the configuration on every access; a missing "ShopSys" entry makes this null, and
    /// the next use throws.
    /// </summary>
    static ConnectionStringSettings Setting
    {
        get { return ConfigurationManager.ConnectionStrings["ShopSys"]; }
    }

    static DbProviderFactory Factory
    {
        get { return DbProviderFactories.GetFactory(Setting.ProviderName); }
    }

    static DbCommand Command(DbConnection conn, string sql)
    {
        DbCommand cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.CommandTimeout = 120;
        return cmd;
    }

    static DbConnection Open()
    {
        DbConnection conn = Factory.CreateConnection();
        conn.ConnectionString = Setting.ConnectionString;
        conn.Open();
        return conn;
    }

    /// <summary>
    /// 查询，出错时返回 null
    /// </summary>
    public static DataTable Table(string sql)
    {
        try
        {
            using (DbConnection conn = Open())
            {
                // The adapter runs on the connection already opened above, which the using block
                // closes after Fill.
                DbDataAdapter da = Factory.CreateDataAdapter();
                da.SelectCommand = Command(conn, sql);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }
        catch (Exception ex)
        {
            myLog.Out(ex.Message + "\r\n" + sql);
            return null;
        }
    }

    /// <summary>
    /// 执行，返回影响的行数
    /// </summary>
    public static int Exec(string sql)
    {
        // Blank SQL returns 0 without opening a connection; a null sql throws here, outside the
        // try.
        if (sql.Trim().Length == 0)
            return 0;
        try
        {
            using (DbConnection conn = Open())
            {
                // A result of 0 can mean either that no rows were affected or that the command
                // failed.
                return Command(conn, sql).ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            myLog.Out(ex.Message + "\r\n" + sql);
            return 0;
        }
    }

    /// <summary>
    /// 返回第一行第一列，无行时为 null
    /// </summary>
    public static object ExecuteScalar(string sql)
    {
        try
        {
            using (DbConnection conn = Open())
            {
                // A query with no rows gives null, and a null first cell gives DBNull, so callers
                // such as Stock.Check test both.
                return Command(conn, sql).ExecuteScalar();
            }
        }
        catch (Exception ex)
        {
            myLog.Out(ex.Message + "\r\n" + sql);
            return null;
        }
    }

    /// <summary>
    /// 取连接字符串中的项
    /// </summary>
    public static string Get(SqlConnItem item)
    {
        // item is not used: the builder looks up "Database" and then "Initial Catalog", returning
        // null when neither key is present.
        DbConnectionStringBuilder b = new DbConnectionStringBuilder();
        b.ConnectionString = Setting.ConnectionString;
        object v;
        if (b.TryGetValue("Database", out v) || b.TryGetValue("Initial Catalog", out v))
            return v.ToString();
        return null;
    }
}
