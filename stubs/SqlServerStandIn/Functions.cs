// Part of the SQL Server stand-in (see StandIn.cs): the T-SQL functions that SQLite lacks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// The program's own function myGetPy: each Chinese character becomes the letter of the last entry of the
    /// function's table (select 'X', 'L' union all ...) that sorts at or before it in the Chinese_PRC collation;
    /// characters before the first entry stay as they are. Each table entry is the first character of its letter in
    /// that (pinyin) order, which for GB2312's first level is the order of its codes: an entry sorts where its letter
    /// starts there, a character of the text at its own GB2312 code.
    /// </summary>
    [SqliteFunction(Name = "myGetPy", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class MyGetPy : SqliteFunction
    {
        internal static List<KeyValuePair<int, char>> Letters;
        static readonly Encoding Gb = Encoding.GetEncoding("gb2312");
        const string Initials = "ABCDEFGHJKLMNOPQRSTWXYZ";
        static readonly int[] Starts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1 };

        internal static void Load(string body)
        {
            List<KeyValuePair<int, char>> list = new List<KeyValuePair<int, char>>();
            foreach (Match m in Regex.Matches(body, @"select\s+N?'(.)\s*'\s*,\s*N?'(.)\s*'", RegexOptions.IgnoreCase))
            {
                char letter = m.Groups[2].Value[0];
                int i = Initials.IndexOf(letter);
                list.Add(new KeyValuePair<int, char>(i >= 0 ? Starts[i] : Key(m.Groups[1].Value[0]), letter));
            }
            list.Sort((a, b) => a.Key.CompareTo(b.Key));
            Letters = list;
        }

        static int Key(char c)
        {
            if (c < 0x80) return c;
            byte[] b = Gb.GetBytes(new[] { c });
            return b.Length == 2 ? (b[0] << 8) | b[1] : c;
        }

        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value) return DBNull.Value;
            StringBuilder sb = new StringBuilder();
            foreach (char c in args[0].ToString())
            {
                char letter = c;
                int k = Key(c);
                if (Letters != null)
                    foreach (KeyValuePair<int, char> e in Letters)
                        if (e.Key <= k && c >= 0x80) letter = e.Value;
                sb.Append(letter);
            }
            return sb.Append(' ').ToString();
        }
    }

    /// <summary>objectproperty(id, 'IsInlineFunction'): the stand-in has no inline functions.</summary>
    [SqliteFunction(Name = "objectproperty", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class ObjectProperty : SqliteFunction
    {
        public override object Invoke(object[] args) { return 0; }
    }

    public abstract class DatePart : SqliteFunction
    {
        protected abstract int Part(DateTime d);

        public override object Invoke(object[] args)
        {
            DateTime d;
            if (args[0] == null || args[0] == DBNull.Value) return DBNull.Value;
            if (!DateTime.TryParse(args[0].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return DBNull.Value;
            return Part(d);
        }
    }

    [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class Year : DatePart { protected override int Part(DateTime d) { return d.Year; } }

    [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class Month : DatePart { protected override int Part(DateTime d) { return d.Month; } }

    [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class Day : DatePart { protected override int Part(DateTime d) { return d.Day; } }
}
