// One client connection of the SQL Server stand-in: TDS messages in (PRELOGIN, LOGIN7, SQL_BATCH, RPC, TM_REQUEST,
// ATTENTION) and token streams out, run on this connection's own SQLite connection. Result columns are typed from
// SQLite's declared column types first and from the values second.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Serves one client connection over TDS, pairing the socket with its own SQLite connection.
    /// Run reads each whole message with Read and Fill and dispatches on its packet type. Handlers
    /// write tokens through w into oOut, and Done records where the last DONE status sits. Finish
    /// then clears that DONE's MORE bit and cuts the buffer into packets of the negotiated size.
    /// nTran holds the open transaction's ID, and Close rolls back whatever is still open before
    /// the SQLite connection is disposed.
    /// </summary>
    class Session
    {
        public const int DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const int MORE = 0x01, ERROR = 0x02, COUNT = 0x10, ATTENTION = 0x20;
        static readonly byte[] aCollation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // Chinese_PRC_CI_AS
        static readonly DateTime dBase = new DateTime(1900, 1, 1);
        static readonly CultureInfo oInv = CultureInfo.InvariantCulture;

        readonly Socket oSocket;
        readonly SqliteConnection cn;
        readonly MemoryStream oOut = new MemoryStream();
        readonly BinaryWriter w;
        int nPacket = 4096;
        long nDonePos = -1, nDoneEnd = -1, nTran;
        public string sError;

        public Session(Socket oSocket)
        {
            this.oSocket = oSocket;
            w = new BinaryWriter(oOut);
            cn = Db.Open();
        }

        public void Run()
        {
            try
            {
                var s = new NetworkStream(oSocket);
                int nType, nStatus;
                byte[] b;
                while ((b = Read(s, out nType, out nStatus)) != null)
                {
                    if (nType == 18)
                    {
                        Prelogin(s);
                        continue;
                    }
                    try
                    {
                        // The reset-connection status bit (0x08) only rolls back an open
                        // transaction here, while SQL Server also resets the rest of the session
                        // state.
                        if ((nStatus & 0x08) != 0 && nTran != 0)
                            EndTran(false, false);
                        if (nType == 16)
                            Login(b);
                        else if (nType == 1)
                            RunText(Encoding.Unicode.GetString(b, BitConverter.ToInt32(b, 0), b.Length - BitConverter.ToInt32(b, 0)), null, DONE);
                        else if (nType == 3)
                            Rpc(b);
                        else if (nType == 14)
                            Tm(b);
                        else if (nType == 6)
                            Done(DONE, ATTENTION, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        Fail(ex, DONE);
                    }
                    Finish(s);
                }
            }
            catch (IOException)
            {
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SqlServer: " + ex);
            }
            finally
            {
                Close();
                oSocket.Close();
            }
        }

        public void Close()
        {
            if (nTran != 0)
                try { Exec("ROLLBACK"); } catch (Exception) { }
            cn.Dispose();
        }

        public void Exec(string sSql)
        {
            using (var cmd = new SqliteCommand(sSql, cn))
                cmd.ExecuteNonQuery();
        }

        // ---- packets ----

        static byte[] Read(Stream s, out int nType, out int nStatus)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            nType = nStatus = -1;
            while (true)
            {
                if (!Fill(s, h))
                    return null;
                if (nType < 0)
                {
                    nType = h[0];
                    nStatus = h[1];
                }
                var b = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(s, b))
                    return null;
                ms.Write(b, 0, b.Length);
                if ((h[1] & 1) != 0)
                    return ms.ToArray();
            }
        }

        static bool Fill(Stream s, byte[] b)
        {
            for (int k, i = 0; i < b.Length; i += k)
                if ((k = s.Read(b, i, b.Length - i)) <= 0)
                    return false;
            return true;
        }

        // Sends the written tokens as packets of the negotiated size; the last DONE loses its MORE bit.
        void Finish(Stream s)
        {
            if (nDoneEnd != oOut.Position)
                Done(DONE, 0, 0, 0);
            byte[] b = oOut.GetBuffer();
            b[nDonePos] &= unchecked((byte)~MORE);
            Send(s, b, (int)oOut.Length);
            Clear();
        }

        void Send(Stream s, byte[] b, int n)
        {
            int nId = 1, i = 0;
            do
            {
                int k = Math.Min(nPacket - 8, n - i);
                var p = new byte[k + 8];
                p[0] = 4;
                p[1] = (byte)(i + k == n ? 1 : 0);
                p[2] = (byte)((k + 8) >> 8);
                p[3] = (byte)(k + 8);
                p[6] = (byte)nId++;
                Buffer.BlockCopy(b, i, p, 8, k);
                s.Write(p, 0, p.Length);
                i += k;
            } while (i < n);
        }

        public void Clear()
        {
            oOut.SetLength(0);
            nDonePos = nDoneEnd = -1;
        }

        // ---- tokens ----

        void BVar(string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        void EnvChange(int nType, string sNew, string sOld)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 2 * (sNew.Length + sOld.Length)));
            w.Write((byte)nType);
            BVar(sNew);
            BVar(sOld);
        }

        void EnvTran(int nType, long nNew, long nOld)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + (nNew != 0 ? 8 : 0) + (nOld != 0 ? 8 : 0)));
            w.Write((byte)nType);
            foreach (long n in new[] { nNew, nOld })
            {
                w.Write((byte)(n != 0 ? 8 : 0));
                if (n != 0)
                    w.Write(n);
            }
        }

        void Done(int nToken, int nStatus, int nCmd, long nCount)
        {
            w.Write((byte)nToken);
            nDonePos = oOut.Position;
            w.Write((ushort)(nStatus | MORE));
            w.Write((ushort)nCmd);
            w.Write(nCount);
            nDoneEnd = oOut.Position;
        }

        void Error(string sMsg)
        {
            if (sMsg.Length > 4000)
                sMsg = sMsg.Substring(0, 4000);
            sError = sMsg;
            w.Write((byte)0xAA);
            w.Write((ushort)(32 + 2 * sMsg.Length));
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)sMsg.Length);
            w.Write(Encoding.Unicode.GetBytes(sMsg));
            BVar("SqlServer");
            BVar("");
            w.Write(1);
        }

        void Fail(Exception ex, int nDone)
        {
            string[] a = ex.Message.Trim().Split('\n');
            Error(a[a.Length - 1].Trim());
            Done(nDone, ERROR, 0, 0);
        }

        // ---- requests ----

        void Prelogin(Stream s)
        {
            // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS
            byte[][] a = { new byte[] { 15, 0, 7, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int nOff = a.Length * 5 + 1;
            for (int i = 0; i < a.Length; i++)
            {
                w.Write(new byte[] { (byte)i, (byte)(nOff >> 8), (byte)nOff, 0, (byte)a[i].Length });
                nOff += a[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] b in a)
                w.Write(b);
            Send(s, oOut.GetBuffer(), (int)oOut.Length);
            Clear();
        }

        /// <summary>
        /// Any login name and password are accepted, and the requested database is only echoed back
        /// in the ENVCHANGE, never checked. SQL Server instead authenticates the login and refuses
        /// an unknown database.
        /// </summary>
        void Login(byte[] b)
        {
            int nSize = BitConverter.ToInt32(b, 8);
            string sDb = Encoding.Unicode.GetString(b, BitConverter.ToUInt16(b, 68), BitConverter.ToUInt16(b, 70) * 2);
            EnvChange(1, sDb == "" ? "master" : sDb, "master");
            w.Write((byte)0xE3);
            w.Write((ushort)8);
            w.Write((byte)7);
            w.Write((byte)5);
            w.Write(aCollation);
            w.Write((byte)0);
            EnvChange(2, "us_english", "");
            string sName = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + 2 * sName.Length));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 });
            BVar(sName);
            w.Write(new byte[] { 15, 0, 7, 0xD0 });
            nPacket = nSize >= 512 && nSize <= 32767 ? nSize : 4096;
            EnvChange(4, nPacket.ToString(), "4096");
            Done(DONE, 0, 0, 0);
        }

        void Rpc(byte[] b)
        {
            var rd = new BinaryReader(new MemoryStream(b));
            rd.ReadBytes(rd.ReadInt32() - 4);
            while (rd.BaseStream.Position < b.Length)
            {
                int n = rd.ReadUInt16();
                string sProc = n == 0xFFFF ? "#" + rd.ReadUInt16() : Encoding.Unicode.GetString(rd.ReadBytes(n * 2));
                rd.ReadUInt16();
                var lNames = new List<string>();
                var lValues = new List<object>();
                while (rd.BaseStream.Position < b.Length && b[rd.BaseStream.Position] < 0x80)
                {
                    lNames.Add(Encoding.Unicode.GetString(rd.ReadBytes(rd.ReadByte() * 2)));
                    rd.ReadByte();
                    lValues.Add(ReadValue(rd));
                }
                if (rd.BaseStream.Position < b.Length)
                    rd.ReadByte();
                bool bOk;
                if (sProc == "#10" || sProc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 2; i < lNames.Count; i++)
                        d[lNames[i]] = lValues[i];
                    bOk = RunText((string)lValues[0], d, DONEINPROC);
                }
                else if (sProc.StartsWith("#"))
                {
                    // Numeric system procedure IDs other than 10 are answered with an error,
                    // whereas SQL Server also serves its other system procedures by ID.
                    Error("procedure id " + sProc.Substring(1) + " is not supported");
                    bOk = false;
                }
                else
                    bOk = RunProc(sProc, lNames, lValues);
                Done(DONEPROC, bOk ? 0 : ERROR, 0, 0);
            }
        }

        void Tm(byte[] b)
        {
            int nRequest = BitConverter.ToUInt16(b, BitConverter.ToInt32(b, 0));
            if (nRequest == 5)
                BeginTran();
            else if (nRequest == 7 || nRequest == 8)
                EndTran(nRequest == 7, true);
            Done(DONE, 0, 0, 0);
        }

        void BeginTran()
        {
            Exec("BEGIN");
            nTran = Db.NewTranID();
            EnvTran(8, nTran, 0);
        }

        void EndTran(bool bCommit, bool bTell)
        {
            try
            {
                Exec(bCommit ? "COMMIT" : "ROLLBACK");
            }
            catch (Exception)
            {
                if (bCommit || nTran == 0)
                    throw;
            }
            if (bTell && nTran != 0)
                EnvTran(bCommit ? 9 : 10, 0, nTran);
            nTran = 0;
        }

        // ---- running T-SQL ----

        // Runs a batch, a procedure body or an sp_executesql statement; dVars holds its @parameters.
        public bool RunText(string sText, Dictionary<string, object> dVars, int nDone)
        {
            var lLit = new List<string>();
            string s = Tsql.Hide(sText, lLit);
            if (Regex.IsMatch(s, @"^\s*create\s+proc(edure)?\b", RegexOptions.IgnoreCase))
            {
                Db.AddProc(Tsql.ParseProc(s, lLit));
                Done(nDone, 0, 0, 0);
                return true;
            }
            foreach (string st in s.Split(';'))
                if (!RunStatement(st, lLit, dVars, nDone))
                    return false;
            return true;
        }

        bool RunStatement(string st, List<string> lLit, Dictionary<string, object> dVars, int nDone)
        {
            string sSql = "";
            try
            {
                st = Tsql.Rewrite(st).Trim();
                if (st == "")
                    return true;
                string sVerb = Regex.Match(st, @"^\w+").Value.ToLowerInvariant();
                if (sVerb == "exec" || sVerb == "execute")
                {
                    var lNames = new List<string>();
                    var lValues = new List<object>();
                    bool bOk = RunProc(Tsql.ParseExec(st, lLit, dVars, lNames, lValues), lNames, lValues);
                    Done(DONEPROC, bOk ? 0 : ERROR, 0, 0);
                    return bOk;
                }
                if (Regex.IsMatch(st, @"^(begin\s+tran(saction)?|commit|rollback)\b", RegexOptions.IgnoreCase))
                {
                    if (sVerb == "begin")
                        BeginTran();
                    else
                        EndTran(sVerb == "commit", true);
                    Done(nDone, 0, 0, 0);
                    return true;
                }
                sSql = Tsql.Show(st, lLit);
                using (var cmd = new SqliteCommand(sSql, cn))
                {
                    if (dVars != null)
                        foreach (KeyValuePair<string, object> kv in dVars)
                            cmd.Parameters.Add(new SqliteParameter(kv.Key.ToLowerInvariant(), Tsql.Store(kv.Value)));
                    if (sVerb == "select" || sVerb == "with")
                    {
                        using (SqliteDataReader r = cmd.ExecuteReader())
                            Done(nDone, COUNT, 0xC1, SendRows(r));
                    }
                    else
                    {
                        int n = cmd.ExecuteNonQuery();
                        int nCmd = sVerb == "insert" ? 0xC3 : sVerb == "delete" ? 0xC4 : sVerb == "update" ? 0xC5 : 0;
                        Done(nDone, nCmd == 0 ? 0 : COUNT, nCmd, nCmd == 0 ? 0 : n);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SqlServer: " + ex.Message.Replace("\n", " ") + " in: " + sSql);
                Fail(ex, nDone);
                return false;
            }
        }

        // Runs a db/ procedure: arguments by name or position, defaults for the missing ones.
        bool RunProc(string sName, List<string> lNames, List<object> lValues)
        {
            Proc p = Db.FindProc(sName);
            if (p == null)
            {
                Error("Could not find stored procedure '" + sName + "'.");
                return false;
            }
            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < p.lParams.Count; i++)
            {
                string[] a = p.lParams[i];
                int k = lNames.FindIndex(x => x.Equals(a[0], StringComparison.OrdinalIgnoreCase));
                if (k < 0 && i < lNames.Count && lNames[i] == "")
                    k = i;
                d[a[0]] = Tsql.Coerce(k >= 0 ? lValues[k] : a[2] != null ? Tsql.Value(a[2], null, null) : DBNull.Value, a[1]);
            }
            if (!RunText(p.sBody, d, DONEINPROC))
                return false;
            // The RETURNSTATUS token always carries 0 and no output parameter values follow,
            // unlike SQL Server, which returns the procedure's own return value and outputs.
            w.Write((byte)0x79);
            w.Write(0);
            return true;
        }

        // ---- parameters in ----

        static object ReadValue(BinaryReader rd)
        {
            int t = rd.ReadByte(), n, nScale = 0;
            byte[] v, aColl = null;
            switch (t)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3A: case 0x3D: case 0x3C: case 0x7A:
                    n = t == 0x30 || t == 0x32 ? 1 : t == 0x34 ? 2 : t == 0x38 || t == 0x3B || t == 0x3A || t == 0x7A ? 4 : 8;
                    return Fixed(t == 0x32 ? 0x68 : t == 0x3B || t == 0x3E ? 0x6D : t == 0x3A || t == 0x3D ? 0x6F : t == 0x3C || t == 0x7A ? 0x6E : 0x26, rd.ReadBytes(n));
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
                    rd.ReadByte();
                    n = rd.ReadByte();
                    return n == 0 ? DBNull.Value : Fixed(t, rd.ReadBytes(n));
                case 0x6A: case 0x6C:   // DECIMALN NUMERICN
                    rd.ReadByte();
                    rd.ReadByte();
                    nScale = rd.ReadByte();
                    n = rd.ReadByte();
                    if (n == 0)
                        return DBNull.Value;
                    bool bPositive = rd.ReadByte() == 1;
                    v = rd.ReadBytes(n - 1);
                    Array.Resize(ref v, 16);
                    return new decimal(BitConverter.ToInt32(v, 0), BitConverter.ToInt32(v, 4), BitConverter.ToInt32(v, 8), !bPositive, (byte)nScale);
                case 0x28: case 0x2A:   // DATEN DATETIME2N
                    if (t == 0x2A)
                        nScale = rd.ReadByte();
                    n = rd.ReadByte();
                    if (n == 0)
                        return DBNull.Value;
                    v = rd.ReadBytes(n);
                    long nTime = 0;
                    for (int i = n - 4; i >= 0; i--)
                        nTime = nTime << 8 | v[i];
                    return new DateTime(1, 1, 1).AddDays(v[n - 3] | v[n - 2] << 8 | v[n - 1] << 16).AddTicks(nTime * (long)Math.Pow(10, 7 - nScale));
                case 0xE7: case 0xA7: case 0xAF: case 0xEF: case 0xA5: case 0xAD:   // NVARCHAR VARCHAR CHAR NCHAR VARBINARY BINARY
                    n = rd.ReadUInt16();
                    if (t != 0xA5 && t != 0xAD)
                        aColl = rd.ReadBytes(5);
                    v = n == 0xFFFF ? ReadPlp(rd) : ReadShort(rd);
                    break;
                case 0x22: case 0x23: case 0x63:   // IMAGE TEXT NTEXT
                    rd.ReadInt32();
                    if (t != 0x22)
                        aColl = rd.ReadBytes(5);
                    n = rd.ReadInt32();
                    v = n < 0 ? null : rd.ReadBytes(n);
                    break;
                // Parameter types outside the cases above, such as xml, sql_variant, time or
                // table-valued, are refused with an error here. SQL Server accepts them.
                default:
                    throw new NotSupportedException("parameter type 0x" + t.ToString("X2") + " is not supported");
            }
            if (v == null)
                return DBNull.Value;
            if (aColl == null)
                return v;
            return (t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode : Ansi(aColl)).GetString(v);
        }

        static object Fixed(int t, byte[] v)
        {
            int n = v.Length;
            switch (t)
            {
                case 0x68:
                    return v[0] != 0;
                case 0x6D:
                    return n == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                case 0x6E:
                    return (n == 4 ? BitConverter.ToInt32(v, 0) : (long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4)) / 10000m;
                case 0x6F:
                    return n == 4 ? dBase.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
                                  : dBase.AddDays(BitConverter.ToInt32(v, 0)).AddTicks((BitConverter.ToUInt32(v, 4) * 10000000L + 150) / 300);
                case 0x24:
                    return new Guid(v);
                default:
                    return n == 1 ? v[0] : n == 2 ? BitConverter.ToInt16(v, 0) : n == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
            }
        }

        static Encoding Ansi(byte[] aColl)
        {
            try
            {
                return Encoding.GetEncoding(aColl[4] != 0 ? 1252 : new CultureInfo(aColl[0] | aColl[1] << 8 | (aColl[2] & 15) << 16).TextInfo.ANSICodePage);
            }
            catch (Exception)
            {
                return Encoding.UTF8;
            }
        }

        static byte[] ReadPlp(BinaryReader rd)
        {
            if (rd.ReadUInt64() == ulong.MaxValue)
                return null;
            var ms = new MemoryStream();
            for (int k; (k = rd.ReadInt32()) != 0; )
                ms.Write(rd.ReadBytes(k), 0, k);
            return ms.ToArray();
        }

        static byte[] ReadShort(BinaryReader rd)
        {
            int n = rd.ReadUInt16();
            return n == 0xFFFF ? null : rd.ReadBytes(n);
        }

        // ---- result sets out ----

        // Column kinds: i8 i4 i2 i1 (INTN), bit (BITN), num (NUMERICN), flt (FLTN), dt (DATETIMN), str (NVARCHAR), vbin (VARBINARY(max)).
        long SendRows(SqliteDataReader r)
        {
            int nCol = r.FieldCount;
            var aDecl = new string[nCol];
            for (int i = 0; i < nCol; i++)
                try { aDecl[i] = r.GetDataTypeName(i) ?? ""; } catch (Exception) { aDecl[i] = ""; }
            var lRows = new List<object[]>();
            // All rows are read into memory before any metadata is written, because the column
            // types are chosen from the values. SQL Server streams rows as it produces them.
            while (r.Read())
            {
                var a = new object[nCol];
                for (int i = 0; i < nCol; i++)
                    a[i] = Val(r, i);
                lRows.Add(a);
            }
            var aKind = new string[nCol];
            var aScale = new int[nCol];
            var aLong = new bool[nCol];
            for (int i = 0; i < nCol; i++)
            {
                aKind[i] = Kind(aDecl[i], lRows, i, out aScale[i]);
                try
                {
                    foreach (object[] a in lRows)
                    {
                        a[i] = Conv(a[i], aKind[i], aScale[i]);
                        if (aKind[i][0] == 'i' && !(a[i] is DBNull) && (long)a[i] >> (8 * (aKind[i][1] - '0') - 1) != (long)a[i] >> 63)
                            aKind[i] = "i8";
                    }
                }
                catch (Exception)
                {
                    aKind[i] = "str";
                    foreach (object[] a in lRows)
                        a[i] = a[i] is DBNull ? a[i] : Tsql.Text(a[i]);
                }
                aLong[i] = aKind[i] == "str" && lRows.Exists(a => a[i] is string && ((string)a[i]).Length > 4000);
            }
            // Column types come from the declared type and the values, not from table metadata as
            // in SQL Server. An integer column widens to bigint when a value does not fit,
            // decimals are always sent with precision 38, and text is always nvarchar of 8000
            // bytes, or nvarchar(max), with the fixed collation.
            w.Write((byte)0x81);
            w.Write((ushort)nCol);
            for (int i = 0; i < nCol; i++)
            {
                // Every column is reported as nullable, even one declared not null, which SQL
                // Server would report as not nullable.
                w.Write(0);
                w.Write((ushort)1);
                switch (aKind[i][0])
                {
                    case 'i': w.Write(new byte[] { 0x26, (byte)(aKind[i][1] - '0') }); break;
                    case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                    case 'n': w.Write(new byte[] { 0x6C, 17, 38, (byte)aScale[i] }); break;
                    case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                    case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                    case 's': w.Write((byte)0xE7); w.Write((ushort)(aLong[i] ? 0xFFFF : 8000)); w.Write(aCollation); break;
                    default: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                }
                string sName = r.GetName(i) ?? "";
                BVar(sName.Length > 128 ? sName.Substring(0, 128) : sName);
            }
            foreach (object[] a in lRows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < nCol; i++)
                    WriteValue(a[i], aKind[i], aScale[i], aLong[i]);
            }
            return lRows.Count;
        }

        static object Val(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i))
                return DBNull.Value;
            try { return r.GetValue(i); } catch (Exception) { }
            try { return r.GetString(i); } catch (Exception) { }
            try { return r.GetInt64(i); } catch (Exception) { return r.GetDouble(i); }
        }

        static string Kind(string sDecl, List<object[]> lRows, int c, out int nScale)
        {
            nScale = 0;
            Match m = Regex.Match(sDecl.ToLowerInvariant().Replace("[", "").Replace("]", ""),
                @"^(bigint|int|integer|smallint|tinyint|bit|decimal|numeric|money|smallmoney|float|real|double|datetime2?|smalldatetime|date|n?(var)?char|n?text|xml|sysname|uniqueidentifier|image|(var)?binary|blob|timestamp)\b(\s*\(\s*\d+\s*,\s*(\d+))?");
            if (m.Success)
            {
                string t = m.Groups[1].Value;
                nScale = t.EndsWith("money") ? 4 : m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0;
                return t == "bigint" ? "i8" : t == "smallint" ? "i2" : t == "tinyint" ? "i1" : t.StartsWith("int") ? "i4" : t == "bit" ? "bit"
                    : t.EndsWith("money") || t == "decimal" || t == "numeric" ? "num" : t == "float" || t == "real" || t == "double" ? "flt"
                    : t.Contains("date") ? "dt" : t.Contains("binary") || t == "image" || t == "blob" || t == "timestamp" ? "vbin" : "str";
            }
            string k = null;
            foreach (object[] a in lRows)
            {
                object o = a[c];
                if (o is DBNull)
                    continue;
                string kv = o is long || o is int ? "i8" : o is double ? "flt" : o is byte[] ? "vbin" : o is DateTime ? "dt" : "str";
                k = k == null || k == kv ? kv : (k == "i8" || k == "flt") && (kv == "i8" || kv == "flt") ? "flt" : "str";
            }
            return k ?? "str";
        }

        static object Conv(object o, string sKind, int nScale)
        {
            if (o is DBNull)
                return o;
            switch (sKind[0])
            {
                case 'i': return Convert.ToInt64(o, oInv);
                case 'b': return o is bool ? o : Convert.ToInt64(o, oInv) != 0;
                case 'n': return Math.Round(Convert.ToDecimal(o, oInv), nScale);
                case 'f': return Convert.ToDouble(o, oInv);
                case 'd': return o is DateTime ? o : DateTime.Parse((string)o, oInv);
                case 's': return Tsql.Text(o);
                default: return (byte[])o;
            }
        }

        void WriteValue(object o, string sKind, int nScale, bool bLong)
        {
            bool bNull = o is DBNull;
            switch (sKind[0])
            {
                case 'i':
                    int n = sKind[1] - '0';
                    w.Write((byte)(bNull ? 0 : n));
                    if (!bNull)
                        w.Write(BitConverter.GetBytes((long)o), 0, n);
                    break;
                case 'b':
                    w.Write((byte)(bNull ? 0 : 1));
                    if (!bNull)
                        w.Write((byte)((bool)o ? 1 : 0));
                    break;
                case 'f':
                    w.Write((byte)(bNull ? 0 : 8));
                    if (!bNull)
                        w.Write((double)o);
                    break;
                case 'n':
                    w.Write((byte)(bNull ? 0 : 17));
                    if (!bNull)
                    {
                        decimal d = (decimal)o;
                        w.Write((byte)(d < 0 ? 0 : 1));
                        d = Math.Abs(d);
                        for (int i = 0; i < nScale; i++)
                            d *= 10;
                        int[] aBits = decimal.GetBits(decimal.Truncate(d));
                        w.Write(aBits[0]);
                        w.Write(aBits[1]);
                        w.Write(aBits[2]);
                        w.Write(0);
                    }
                    break;
                case 'd':
                    w.Write((byte)(bNull ? 0 : 8));
                    if (!bNull)
                    {
                        DateTime t = (DateTime)o;
                        int nDays = (t.Date - dBase).Days;
                        long nTicks = (t.TimeOfDay.Ticks * 300 + 5000000) / 10000000;
                        if (nTicks >= 25920000)
                        {
                            nDays++;
                            nTicks = 0;
                        }
                        w.Write(nDays);
                        w.Write((uint)nTicks);
                    }
                    break;
                case 's':
                    byte[] b = bNull ? null : Encoding.Unicode.GetBytes((string)o);
                    if (bLong)
                        WritePlp(b);
                    else
                    {
                        w.Write((ushort)(bNull ? 0xFFFF : b.Length));
                        if (!bNull)
                            w.Write(b);
                    }
                    break;
                default:
                    WritePlp(bNull ? null : (byte[])o);
                    break;
            }
        }

        void WritePlp(byte[] b)
        {
            if (b == null)
            {
                w.Write(ulong.MaxValue);
                return;
            }
            w.Write((ulong)b.Length);
            for (int i = 0; i < b.Length; i += 8000)
            {
                int k = Math.Min(8000, b.Length - i);
                w.Write(k);
                w.Write(b, i, k);
            }
            w.Write(0);
        }
    }
}
