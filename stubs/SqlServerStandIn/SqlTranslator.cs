// Part of the SQL Server stand-in: rewrites the SQL Server constructs the project's statements
// use into MariaDB SQL. Only what the given statements need; everything else passes unchanged
// (MariaDB itself takes INSERT without INTO).
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    internal static class SqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        // ENCRYPTBYKEY(guid, @p) encrypts the bytes of @p in its declared type: AnsiString (varchar)
        // in code page 1252, which is MariaDB's latin1, String (nvarchar) in UTF-16LE.
        private static readonly Regex EncryptByKey = new Regex(@"\bENCRYPTBYKEY\s*\(([^,]*),\s*(@\w+)\s*\)", Options);

        // CAST(DECRYPTBYKEY(..) AS [n][var]char(n)) reads the bytes as that type: nchar/nvarchar as
        // UTF-16LE, char/varchar as code page 1252; char(n)/nchar(n) pad with blanks to n,
        // varchar(n)/nvarchar(n) cut at n.
        private static readonly Regex DecryptByKeyCast = new Regex(
            @"\bCAST\s*\(\s*(DECRYPTBYKEY\s*\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\))\s+AS\s+(N?)(VAR)?CHAR\s*\(\s*(\d+)\s*\)\s*\)", Options);

        private static readonly (Regex Pattern, string Replacement)[] Rules =
        {
            (new Regex(@"\bOPEN\s+SYMMETRIC\s+KEY\s+(\w+)\s+DECRYPTION\s+BY\s+CERTIFICATE\s+(\w+)", Options), "CALL standin_open_symmetric_key('$1', '$2')"),
            (new Regex(@"\bCLOSE\s+SYMMETRIC\s+KEY\s+(\w+)", Options), "CALL standin_close_symmetric_key('$1')"),
            (new Regex(@"\bdbo\.", Options), ""),
            (new Regex(@"\bISNULL\s*\(", Options), "IFNULL("),
            (new Regex(@"\bGETDATE\s*\(\s*\)", Options), "NOW(3)"),
            (new Regex(@"\bDATEPART\s*\(\s*YEAR\s*,", Options), "YEAR("),
        };

        public static string Translate(string sql, MySqlParameterCollection parameters)
        {
            sql = EncryptByKey.Replace(sql, m => $"ENCRYPTBYKEY({m.Groups[1].Value}, {BytesOf(m.Groups[2].Value, parameters)})");
            sql = DecryptByKeyCast.Replace(sql, m => m.Groups[3].Success
                ? $"LEFT(CONVERT({m.Groups[1].Value} USING {Charset(m)}), {m.Groups[4].Value})"
                : $"RPAD(CONVERT({m.Groups[1].Value} USING {Charset(m)}), {m.Groups[4].Value}, ' ')");
            foreach (var (pattern, replacement) in Rules)
            {
                sql = pattern.Replace(sql, replacement);
            }
            return sql;
        }

        private static string Charset(Match cast) => cast.Groups[2].Length > 0 ? "utf16le" : "latin1";

        private static string BytesOf(string name, MySqlParameterCollection parameters)
        {
            switch (parameters.Contains(name) ? parameters[name].DbType : DbType.Object)
            {
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                    return $"CONVERT({name} USING latin1)";
                case DbType.String:
                case DbType.StringFixedLength:
                    return $"CONVERT({name} USING utf16le)";
                default:
                    return name;
            }
        }
    }
}
