// SqlServer: a stand-in for Microsoft SQL Server. It speaks just enough TDS (7.4, no TLS) for Mono's
// System.Data.SqlClient and runs the SQL on SQLite (Mono.Data.Sqlite over libsqlite3), rewriting T-SQL as it goes.
//
// Usage: mono SqlServer.exe <port> <db folder>
//   Listens on 127.0.0.1:<port> (0 = any free port) and, once listening, prints one line "listening <port>".
//   At start it builds a fresh SQLite database (a temp file, WAL, removed at exit) from <db folder>/*.sql in
//   file-name order. Every client connection gets its own thread and its own SQLite connection.
//
// db/*.sql convention (T-SQL in its plainest form, UTF-8):
//   - A script is split into batches at lines that hold only "go" (any case); inside a batch, statements are
//     separated by ";".
//   - create table: T-SQL types (int, bigint, smallint, bit, decimal(p,s), numeric, money, float, real,
//     varchar(n), nvarchar(n), char, nchar, varchar(max), text, ntext, datetime, date, image, varbinary(max)),
//     "identity(1,1)" (becomes SQLite's "integer primary key autoincrement"), "default ...", "not null",
//     "primary key", [bracketed] names. Text columns compare without case, as under SQL Server's collation.
//   - create view name as select ...
//   - create procedure name @p1 type, @p2 type = default, ... as <statements>
//     One batch per procedure. The body holds only SELECT/INSERT/UPDATE/DELETE statements (";"-separated) that
//     use the @parameters; choose with CASE and WHERE (no DECLARE/IF/WHILE/temp tables). Each SELECT of the body
//     gives its own result set. "exec name 1,'a'" or "exec name @p2='a'" (or an RPC call) runs it; missing
//     arguments take their defaults.
//   - insert into ... values ... for the starting rows.
//   Chinese identifiers and values work everywhere.
//
// T-SQL rewrites applied to every statement (Tsql.cs): top N -> limit N, isnull( -> ifnull(,
// scope_identity()/@@identity -> last_insert_rowid(), @@rowcount -> changes(); getdate(), concat(...) and len()
// are registered functions (getdate() gives the text 'yyyy-MM-dd HH:mm:ss.fff'); with(nolock) and the like,
// N'..' prefixes, "db.." and "dbo." prefixes and SET options are dropped; a number run into a keyword (5where)
// gets its space; begin tran/commit/rollback work.
// Not handled: + between strings, DECLARE/IF/WHILE, temp tables, dynamic SQL, output parameters, statements
// in one batch that are not separated by ";".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Mono.Unix;
using Mono.Unix.Native;

namespace SqlServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono SqlServer.exe <port> <db folder>");
                return 2;
            }
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(Concat));
            SqliteFunction.RegisterFunction(typeof(Len));
            Db.sPath = Path.GetTempFileName();
            AppDomain.CurrentDomain.ProcessExit += delegate { Db.Remove(); };
            new Thread(delegate ()
            {
                UnixSignal.WaitAny(new UnixSignal[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) });
                Environment.Exit(0);
            }) { IsBackground = true }.Start();

            var oLoad = new Session(null);
            oLoad.Exec("PRAGMA journal_mode=WAL");
            var aFiles = Directory.GetFiles(args[1], "*.sql");
            Array.Sort(aFiles, StringComparer.Ordinal);
            foreach (string sFile in aFiles)
            {
                foreach (string sBatch in Regex.Split(File.ReadAllText(sFile), @"^[ \t]*go[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (!oLoad.RunText(sBatch, null, Session.DONE))
                    {
                        Console.Error.WriteLine(Path.GetFileName(sFile) + ": " + oLoad.sError);
                        return 1;
                    }
                    oLoad.Clear();
                }
            }
            oLoad.Close();

            var oListener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            oListener.Start();
            Console.WriteLine("listening " + ((IPEndPoint)oListener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                Socket oSocket = oListener.AcceptSocket();
                oSocket.NoDelay = true;
                new Thread(new Session(oSocket).Run) { IsBackground = true }.Start();
            }
        }
    }

    // The database file and the procedures read from db/.
    static class Db
    {
        public static string sPath;
        static readonly Dictionary<string, Proc> dProcs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);
        static long nTranSeq;

        public static SqliteConnection Open()
        {
            var cn = new SqliteConnection("Data Source=" + sPath);
            cn.Open();
            using (var cmd = new SqliteCommand("PRAGMA busy_timeout=10000", cn))
                cmd.ExecuteNonQuery();
            return cn;
        }

        static string Key(string sName)
        {
            sName = sName.Replace("[", "").Replace("]", "");
            return sName.Substring(sName.LastIndexOf('.') + 1);
        }

        public static void AddProc(Proc p)
        {
            lock (dProcs)
                dProcs[Key(p.sName)] = p;
        }

        public static Proc FindProc(string sName)
        {
            Proc p;
            lock (dProcs)
                return dProcs.TryGetValue(Key(sName), out p) ? p : null;
        }

        public static long NewTranID()
        {
            return Interlocked.Increment(ref nTranSeq);
        }

        public static void Remove()
        {
            foreach (string s in new[] { "", "-wal", "-shm", "-journal" })
                try { File.Delete(sPath + s); } catch { }
        }
    }

    [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
    class GetDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return Tsql.DateText(DateTime.Now);
        }
    }

    // concat(...): SQL Server's CONCAT, nulls count as ''.
    [SqliteFunction(Name = "concat", Arguments = -1, FuncType = FunctionType.Scalar)]
    class Concat : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            var sb = new System.Text.StringBuilder();
            foreach (object o in args)
                sb.Append(Tsql.Text(o));
            return sb.ToString();
        }
    }

    // len(x): length without trailing blanks.
    [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Len : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return null;
            return (long)Tsql.Text(args[0]).TrimEnd(' ').Length;
        }
    }
}
