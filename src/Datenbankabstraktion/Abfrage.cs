/*
 * Runs parameterised SQL through the provider factory of an IDbZugriff and opens connections
 * itself. Every public execution goes through _FuehreAus, which wraps it in FuehreInSitzungAus. If
 * a session is already open, the command reuses that connection; otherwise a connection is opened
 * for this one call and closed afterwards. Callers that need several statements on one connection,
 * such as opening keys before a query, wrap them together in a single FuehreInSitzungAus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElvoNex.Datenzugriff;
using GlobaleDefinitionen;

namespace Datenbankabstraktion
{
    /// <summary>
    /// Führt Statements mit Parametern über den Datenbankzugriff aus. Jede Ausführung läuft in einer Sitzung (einer
    /// geöffneten Verbindung); innerhalb von FuehreInSitzungAus teilen sich alle Ausführungen dieselbe Sitzung.
    /// </summary>
    public class Abfrage
    {
        private readonly IDbZugriff _DbZugriff;
        /// <summary>
        /// Connection of the running session, or null outside FuehreInSitzungAus; every call checks
        /// it to decide whether to open a new connection.
        /// </summary>
        private IDbConnection _Sitzung;

        public Abfrage(IDbZugriff dbZugriff)
        {
            _DbZugriff = dbZugriff;
        }

        public IDataParameter ErzeugeParameter(string name, object wert)
        {
            var parameter = _DbZugriff.Fabrik.CreateParameter();
            parameter.ParameterName = name;
            // A null value becomes DBNull.Value, which ADO.NET providers send as SQL NULL.
            parameter.Value = wert ?? DBNull.Value;
            if (wert is string)
            {
                // Die Textspalten sind varchar.
                parameter.DbType = DbType.AnsiString;
            }

            return parameter;
        }

        /// <summary>
        /// Overrides the AnsiString default with an explicit type and size. The cast needs the
        /// provider's parameter to implement IDbDataParameter, which DbParameter does.
        /// </summary>
        public IDataParameter ErzeugeStringParameter(string name, string wert, DbType typ, int laenge)
        {
            var parameter = (IDbDataParameter)ErzeugeParameter(name, wert);
            parameter.DbType = typ;
            parameter.Size = laenge;
            return parameter;
        }

        /// <summary>
        /// Der Wert der ersten Spalte der ersten Zeile, null ohne Zeile.
        /// </summary>
        public object ErmittleWertAusStatement(ServerParameter serverParameter, string sql, IDataParameter[] parameter, CommandType typ)
        {
            return _FuehreAus(sql, parameter, typ, befehl => befehl.ExecuteScalar());
        }

        public int FuehreAus(string sql, IDataParameter[] parameter)
        {
            return _FuehreAus(sql, parameter, CommandType.Text, befehl => befehl.ExecuteNonQuery());
        }

        public List<T> HoleDatensaetze<T>(string sql, IDataParameter[] parameter, Func<IDataRecord, T> erzeuge)
        {
            // The reader is read to the end and disposed inside the session, so the returned list
            // stays usable after the connection closes.
            return _FuehreAus(sql, parameter, CommandType.Text, befehl =>
            {
                var datensaetze = new List<T>();
                using (var leser = befehl.ExecuteReader())
                {
                    while (leser.Read())
                    {
                        datensaetze.Add(erzeuge(leser));
                    }
                }

                return datensaetze;
            });
        }

        /// <summary>
        /// Führt die Aktion in einer Sitzung aus: in der schon offenen oder in einer neuen, die danach geschlossen wird.
        /// </summary>
        public TErgebnis FuehreInSitzungAus<TErgebnis>(Func<TErgebnis> aktion)
        {
            // Inside an outer session the action runs on that connection, and the outer call keeps
            // ownership of opening and closing it.
            if (_Sitzung != null)
            {
                return aktion();
            }

            // The using disposes the new connection when the action returns or throws.
            using (_Sitzung = _DbZugriff.Fabrik.CreateConnection())
            {
                try
                {
                    _Sitzung.ConnectionString = _DbZugriff.StandardConnectionString;
                    _Sitzung.Open();
                    return aktion();
                }
                finally
                {
                    // Clearing the field in finally makes the next call open a fresh connection
                    // instead of reusing the disposed one.
                    _Sitzung = null;
                }
            }
        }

        private TErgebnis _FuehreAus<TErgebnis>(string sql, IDataParameter[] parameter, CommandType typ, Func<IDbCommand, TErgebnis> ausfuehren)
        {
            return FuehreInSitzungAus(() =>
            {
                // _Sitzung is set by this point because this code only runs inside
                // FuehreInSitzungAus.
                using (var befehl = _Sitzung.CreateCommand())
                {
                    befehl.CommandText = sql;
                    befehl.CommandType = typ;
                    // Parameters are added in array order. The array is enumerated directly, so
                    // callers pass an empty array for statements without parameters.
                    foreach (var p in parameter)
                    {
                        befehl.Parameters.Add(p);
                    }

                    return ausfuehren(befehl);
                }
            });
        }
    }
}
