// Part of the SQL Server stand-in: rewrites the SQL Server constructs the project's statements
// use into MariaDB SQL. Only what the given statements need; everything else passes unchanged
// (MariaDB itself takes INSERT without INTO and CAST(.. AS CHAR/VARCHAR/NCHAR(n))).
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    internal static class SqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly (Regex Pattern, string Replacement)[] Rules =
        {
            (new Regex(@"\bOPEN\s+SYMMETRIC\s+KEY\s+(\w+)\s+DECRYPTION\s+BY\s+CERTIFICATE\s+(\w+)", Options), "CALL standin_open_symmetric_key('$1', '$2')"),
            (new Regex(@"\bCLOSE\s+SYMMETRIC\s+KEY\s+(\w+)", Options), "CALL standin_close_symmetric_key('$1')"),
            (new Regex(@"\bdbo\.", Options), ""),
            (new Regex(@"\bISNULL\s*\(", Options), "IFNULL("),
            (new Regex(@"\bGETDATE\s*\(\s*\)", Options), "NOW(3)"),
            (new Regex(@"\bDATEPART\s*\(\s*YEAR\s*,", Options), "YEAR("),
            (new Regex(@"\bAS\s+NVARCHAR\s*\(", Options), "AS CHAR("),
        };

        public static string Translate(string sql)
        {
            foreach (var (pattern, replacement) in Rules)
            {
                sql = pattern.Replace(sql, replacement);
            }
            return sql;
        }
    }
}
