// The T-SQL side of the SQL Server stand-in: hides string literals, splits statements, rewrites T-SQL into
// SQLite's dialect, reads "create procedure" and "exec" and turns values into what SQLite stores.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    // A procedure from db/: its parameters {name, type, default text or null} and its body.
    class Proc
    {
        public string sName;
        public List<string[]> lParams = new List<string[]>();
        public string sBody;
    }

    static class Tsql
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly CultureInfo oInv = CultureInfo.InvariantCulture;

        static readonly string[][] aRules =
        {
            new[] { @"\bwith\s*\(\s*(nolock|rowlock|updlock|readpast|holdlock|readuncommitted)(\s*,\s*\w+)*\s*\)", "" },
            new[] { @"\(\s*nolock\s*\)", "" },
            new[] { @"\b\w+\.\.", "" },
            new[] { @"\b\w+\.(dbo|\[dbo\])\.", "" },
            new[] { @"(\bdbo|\[dbo\])\.", "" },
            new[] { @"\bisnull\s*\(", "ifnull(" },
            new[] { @"\bscope_identity\s*\(\s*\)|@@identity\b", "last_insert_rowid()" },
            new[] { @"@@rowcount\b", "changes()" },
            new[] { @"(?<![\w.])(\d+)(?=(where|and|or|order|group)\b)", "$1 " },
            new[] { @"\bset\s+(nocount|xact_abort|ansi_\w+|quoted_identifier|arithabort|concat_null_yields_null|numeric_roundabort|implicit_transactions|fmtonly|no_browsetable|statistics\s+\w+)\s+(on|off)\b", "" },
            new[] { @"\bset\s+(transaction\s+isolation\s+level\s+(read\s+\w+|repeatable\s+read|serializable|snapshot)|(textsize|rowcount|lock_timeout|datefirst|deadlock_priority|language|dateformat)\s+[-\w]+)", "" },
        };

        // Replaces each '..' literal with \u0001n\u0002 (the literal goes to lLit), drops comments and N prefixes.
        public static string Hide(string s, List<string> lLit)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i + 1 < s.Length && s[i + 1] != '\n')
                        i++;
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2);
                    i = e < 0 ? s.Length : e + 1;
                    sb.Append(' ');
                }
                else if (c == '\'')
                {
                    int j = i + 1;
                    while (j < s.Length && (s[j] != '\'' || (j + 1 < s.Length && s[j + 1] == '\'')))
                        j += s[j] == '\'' ? 2 : 1;
                    int n = sb.Length;
                    if (n > 0 && (sb[n - 1] == 'N' || sb[n - 1] == 'n') && (n == 1 || !IsWord(sb[n - 2])))
                        sb.Length = n - 1;
                    sb.Append('\u0001').Append(lLit.Count).Append('\u0002');
                    lLit.Add(s.Substring(i, Math.Min(j + 1, s.Length) - i));
                    i = j;
                }
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        static bool IsWord(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '\u0002';
        }

        public static string Show(string s, List<string> lLit)
        {
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => lLit[int.Parse(m.Groups[1].Value)]);
        }

        // Splits at the separator outside parentheses (literals are hidden already).
        public static List<string> SplitTop(string s, char cSep)
        {
            var l = new List<string>();
            int nDepth = 0, nStart = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') nDepth++;
                else if (s[i] == ')') nDepth--;
                else if (s[i] == cSep && nDepth == 0)
                {
                    l.Add(s.Substring(nStart, i - nStart));
                    nStart = i + 1;
                }
            }
            l.Add(s.Substring(nStart));
            return l;
        }

        // T-SQL -> SQLite for one hidden statement.
        public static string Rewrite(string s)
        {
            foreach (string[] a in aRules)
                s = Regex.Replace(s, a[0], a[1], I);
            s = Regex.Replace(s, @"@\w+", m => m.Value.ToLowerInvariant());
            if (Regex.IsMatch(s, @"^\s*create\s+table\b", I))
                s = CreateTable(s);
            Match mTop;
            while ((mTop = Regex.Match(s, @"(?<=\bselect\s+(distinct\s+)?)top\s*(\(\s*)?(\d+|@\w+)\s*\)?(\s*percent\b)?", I)).Success)
            {
                int nDepth = 0, nEnd = mTop.Index + mTop.Length, e = nEnd;
                for (; e < s.Length; e++)
                {
                    nDepth += s[e] == '(' ? 1 : s[e] == ')' ? -1 : 0;
                    if (nDepth < 0)
                        break;
                }
                s = s.Substring(0, mTop.Index) + s.Substring(nEnd, e - nEnd) + " limit " + mTop.Groups[3].Value + " " + s.Substring(e);
            }
            return s;
        }

        // Column definitions: identity -> integer primary key autoincrement, (max) -> (-1), text columns collate nocase.
        static string CreateTable(string s)
        {
            int a = s.IndexOf('('), b = s.LastIndexOf(')');
            List<string> lDefs = SplitTop(s.Substring(a + 1, b - a - 1), ',');
            bool bIdentity = lDefs.Exists(d => Regex.IsMatch(d, @"\bidentity\b", I));
            var lOut = new List<string>();
            foreach (string sDef in lDefs)
            {
                string d = Regex.Replace(sDef.Trim(), @"\(\s*max\s*\)", "(-1)", I);
                d = Regex.Replace(d, @"\b(non)?clustered\b|\bcollate\s+\w+", "", I);
                d = Regex.Replace(d, @"\bdefault\s+(\w+\s*\([^()]*\))", "default ($1)", I);
                bool bConstraint = Regex.IsMatch(d, @"^(constraint|primary|unique|foreign|check)\b", I);
                if (Regex.IsMatch(d, @"\bidentity\b", I))
                    d = Regex.Match(d, @"^\S+").Value + " integer primary key autoincrement";
                else if (bIdentity && bConstraint && Regex.IsMatch(d, @"\bprimary\s+key\b", I))
                    continue;
                else if (bIdentity)
                    d = Regex.Replace(d, @"\bprimary\s+key\b", "unique", I);
                if (!bConstraint && Regex.IsMatch(d, @"^\S+\s+\[?(n?(var)?char|n?text|sysname|xml)\b", I))
                    d += " collate nocase";
                lOut.Add(d);
            }
            return s.Substring(0, a + 1) + string.Join(", ", lOut) + s.Substring(b);
        }

        // "create procedure name @p type [= default] [output], ... as body" (hidden text) -> Proc.
        public static Proc ParseProc(string s, List<string> lLit)
        {
            Match m = Regex.Match(s, @"^\s*create\s+proc(edure)?\s+([^\s(]+)(.*?)\bas\b(.*)$", I);
            var p = new Proc { sName = m.Groups[2].Value };
            string sParams = m.Groups[3].Value.Trim();
            if (sParams.StartsWith("(") && sParams.EndsWith(")"))
                sParams = sParams.Substring(1, sParams.Length - 2);
            foreach (string sParam in SplitTop(sParams, ','))
            {
                Match mp = Regex.Match(sParam.Trim(), @"^(@\w+)\s+(as\s+)?(.+?)(\s*=\s*(.+?))?(\s+(out|output|readonly))?$", I);
                if (mp.Success)
                    p.lParams.Add(new[] { mp.Groups[1].Value, mp.Groups[3].Value, mp.Groups[4].Success ? Show(mp.Groups[5].Value, lLit) : null });
            }
            p.sBody = Show(m.Groups[4].Value, lLit).Trim();
            Match mb = Regex.Match(p.sBody, @"^begin\b(.*)\bend$", I);
            if (mb.Success)
                p.sBody = mb.Groups[1].Value;
            return p;
        }

        // "exec[ute] [@ret =] name arg, @name = arg, ..." (hidden text) -> name, argument names ("" when positional)
        // and values (literals, or @variables taken from dVars).
        public static string ParseExec(string s, List<string> lLit, Dictionary<string, object> dVars, List<string> lNames, List<object> lValues)
        {
            Match m = Regex.Match(s, @"^\s*exec(ute)?\s+(@\w+\s*=\s*)?([^\s,]+)\s*(.*)$", I);
            if (m.Groups[4].Value.Trim() != "")
            {
                foreach (string sArg in SplitTop(m.Groups[4].Value, ','))
                {
                    Match ma = Regex.Match(sArg.Trim(), @"^((@\w+)\s*=\s*)?(.*?)(\s+(out|output))?$", I);
                    lNames.Add(ma.Groups[2].Value);
                    lValues.Add(Value(ma.Groups[3].Value, lLit, dVars));
                }
            }
            return m.Groups[3].Value;
        }

        public static object Value(string s, List<string> lLit, Dictionary<string, object> dVars)
        {
            s = Show(s.Trim(), lLit);
            object o;
            long n;
            double d;
            if (s.StartsWith("'") && s.EndsWith("'") && s.Length > 1)
                return s.Substring(1, s.Length - 2).Replace("''", "'");
            if (s.StartsWith("@"))
                return dVars != null && dVars.TryGetValue(s, out o) ? o : DBNull.Value;
            if (s == "" || s.Equals("null", StringComparison.OrdinalIgnoreCase) || s.Equals("default", StringComparison.OrdinalIgnoreCase))
                return DBNull.Value;
            if (long.TryParse(s, NumberStyles.Integer, oInv, out n))
                return n;
            if (double.TryParse(s, NumberStyles.Float, oInv, out d))
                return d;
            return s;
        }

        // An argument converted to the procedure parameter's declared type, as SQL Server does.
        public static object Coerce(object o, string sType)
        {
            string t = sType.ToLowerInvariant();
            try
            {
                if (o is DBNull || o == null)
                    return DBNull.Value;
                if (Regex.IsMatch(t, @"^(big|small|tiny)?int(eger)?\b|^bit"))
                    return o is string ? (long)decimal.Parse((string)o, NumberStyles.Float, oInv) : Convert.ToInt64(o, oInv);
                if (Regex.IsMatch(t, @"^(decimal|numeric|money|smallmoney|float|real)"))
                    return Convert.ToDouble(o, oInv);
                if (Regex.IsMatch(t, @"char|text"))
                    return Text(o);
                if (t.StartsWith("date") || t.StartsWith("smalldate"))
                    return o is string ? DateText(DateTime.Parse((string)o, oInv)) : o;
            }
            catch (Exception)
            {
            }
            return o;
        }

        // A parameter value as SQLite stores it.
        public static object Store(object o)
        {
            if (o is DateTime)
                return DateText((DateTime)o);
            if (o is bool)
                return (bool)o ? 1L : 0L;
            if (o is decimal || o is float)
                return Convert.ToDouble(o, oInv);
            if (o is int || o is short || o is byte)
                return Convert.ToInt64(o);
            if (o is Guid)
                return o.ToString();
            return o ?? DBNull.Value;
        }

        public static string DateText(DateTime d)
        {
            return d.ToString("yyyy-MM-dd HH:mm:ss.fff", oInv);
        }

        public static string Text(object o)
        {
            if (o == null || o is DBNull)
                return "";
            if (o is DateTime)
                return DateText((DateTime)o);
            if (o is bool)
                return (bool)o ? "1" : "0";
            if (o is double)
                return ((double)o).ToString("R", oInv);
            if (o is byte[])
                return Encoding.UTF8.GetString((byte[])o);
            return Convert.ToString(o, oInv);
        }
    }
}
