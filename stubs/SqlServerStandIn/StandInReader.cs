// Part of the SQL Server stand-in (see StandIn.cs): result sets read whole, with the column types SQL Server gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class ResultSet
    {
        public string[] Names;
        public Type[] Types;
        public List<object[]> Rows = new List<object[]>();

        /// <summary>int columns (and whole-number expressions) come back as Int32, money/numeric as Decimal, datetime as DateTime.</summary>
        public static ResultSet Read(SqliteDataReader r)
        {
            ResultSet rs = new ResultSet { Names = new string[r.FieldCount], Types = new Type[r.FieldCount] };
            string[] declared = new string[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++)
            {
                rs.Names[i] = r.GetName(i);
                declared[i] = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
            }
            while (r.Read())
            {
                object[] row = new object[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++)
                    row[i] = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                rs.Rows.Add(row);
            }
            for (int i = 0; i < rs.Names.Length; i++)
            {
                Type t = Declared(declared[i]);
                // Expression columns have no declared type, so their values decide the type: whole
                // numbers all in Int32 range give Int32, others Int64, any real gives Double, and
                // only nulls give String. SQL Server types them by the expression instead.
                if (t == null)
                {
                    foreach (object[] row in rs.Rows)
                    {
                        if (row[i] == DBNull.Value) continue;
                        Type v = row[i].GetType();
                        if (v == typeof(long) && (long)row[i] >= int.MinValue && (long)row[i] <= int.MaxValue && (t == null || t == typeof(int))) t = typeof(int);
                        else if (v == typeof(long) || v == typeof(int)) t = t == typeof(double) ? t : typeof(long);
                        else if (v == typeof(double) || v == typeof(float)) t = typeof(double);
                        else { t = v; break; }
                    }
                }
                rs.Types[i] = t ?? typeof(string);
                foreach (object[] row in rs.Rows)
                    if (row[i] != DBNull.Value && row[i].GetType() != rs.Types[i])
                        row[i] = rs.Types[i] == typeof(DateTime) ? (object)DateTime.Parse(row[i].ToString(), CultureInfo.InvariantCulture)
                            : System.Convert.ChangeType(row[i], rs.Types[i], CultureInfo.InvariantCulture);
            }
            return rs;
        }

        static Type Declared(string type)
        {
            int p = type.IndexOf('(');
            if (p >= 0) type = type.Substring(0, p);
            switch (type.Trim())
            {
                case "int": case "integer": return typeof(int);
                case "smallint": return typeof(short);
                case "bigint": return typeof(long);
                case "bit": return typeof(bool);
                case "money": case "smallmoney": case "numeric": case "decimal": return typeof(decimal);
                case "float": case "real": return typeof(double);
                case "datetime": case "date": case "smalldatetime": return typeof(DateTime);
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": return typeof(string);
                default: return null;
            }
        }
    }

    public class StandInReader : DbDataReader
    {
        readonly List<ResultSet> results;
        readonly int affected;
        int set, row = -1;
        bool closed;

        public StandInReader(List<ResultSet> results, int affected)
        {
            this.results = results;
            this.affected = affected;
        }

        ResultSet Current { get { return set < results.Count ? results[set] : new ResultSet { Names = new string[0], Types = new Type[0] }; } }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return Current.Names.Length; } }
        public override bool HasRows { get { return Current.Rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return affected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        /// <summary>
        /// This only sets the flag, so Read and GetValue keep working afterwards, where
        /// SqlDataReader throws InvalidOperationException.
        /// </summary>
        public override void Close() { closed = true; }
        public override DataTable GetSchemaTable() { return null; }

        public override bool NextResult()
        {
            row = -1;
            return ++set < results.Count;
        }

        public override bool Read() { return ++row < Current.Rows.Count; }

        /// <summary>
        /// Before the first Read, row is -1, so this throws ArgumentOutOfRangeException, where
        /// SqlDataReader throws InvalidOperationException.
        /// </summary>
        public override object GetValue(int ordinal) { return Current.Rows[row][ordinal]; }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(Current.Rows[row], values, n);
            return n;
        }

        public override string GetName(int ordinal) { return Current.Names[ordinal]; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(Current.Names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal) { return Current.Types[ordinal]; }
        /// <summary>
        /// This gives the .NET type name, such as Int32, where SqlDataReader gives the SQL Server
        /// type name, such as int.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return Current.Types[ordinal].Name; }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) == DBNull.Value; }
        /// <summary>
        /// The typed getters convert through System.Convert, so GetString gives an int column's
        /// digits and an empty string for null, where SqlDataReader throws.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return System.Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return System.Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return System.Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return System.Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return System.Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return System.Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return System.Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return System.Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return System.Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return System.Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return System.Convert.ToString(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }
}
