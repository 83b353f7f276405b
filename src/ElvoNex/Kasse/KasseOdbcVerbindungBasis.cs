/*
 * Base for register-side classes that point a database access at one of two ODBC data sources. A
 * subclass picks the source with _SetzeDbVerbindungFuerKasse or _SetzeDbVerbindungFuerWinwa. Each
 * stores the connection string, remembers the global Anwendungsdaten.DbVerbindung and then,
 * through _ErzeugeDbZugriffFuerDenAufrufAusDerKasse, may switch it to Oracle.
 * _SetzeDbVerbindungZurueck writes the remembered value back.
 */
using System;
using ElvoNex.Datenzugriff;
using GlobaleDefinitionen;

namespace ElvoNex.Kasse
{
    public abstract class KasseOdbcVerbindungBasis
    {
        protected const string _StandardConnectionStringKasse = "DSN=WinKa;";
        protected const string _StandardConnectionStringSeppVision = "DSN=WinWa;";

        protected ServerParameter _ServerParameter;
        protected DatenbankVerbindung _DbVerbindung;
        protected IDbZugriff _DbZugriff;
        protected string _StandardConnectionString;
        /// <summary>
        /// It is protected internal, so code in the same assembly can replace the factory before a
        /// connection is set.
        /// </summary>
        protected internal Func<IDbZugriff> _Zugriff = () => DatenzugriffFabrik.Erzeuge<IDbZugriff>();

        protected abstract void _InitialisiereImplementation();

        protected void _SetzeDbVerbindungFuerKasse()
        {
            _StandardConnectionString = _StandardConnectionStringKasse;
            _SetzeDbVerbindung();
        }

        protected virtual void _SetzeDbVerbindungFuerWinwa()
        {
            _StandardConnectionString = _StandardConnectionStringSeppVision;
            _SetzeDbVerbindung();
        }

        protected void _SetzeDbVerbindung()
        {
            // Remembering must come first, because creating the access overwrites
            // Anwendungsdaten.DbVerbindung with Oracle.
            _MerkeEingestellteDbVerbindung();
            _ErzeugeDbZugriffFuerDenAufrufAusDerKasse();
        }

        protected void _MerkeEingestellteDbVerbindung()
        {
            _DbVerbindung = Anwendungsdaten.DbVerbindung;
        }

        protected void _ErzeugeDbZugriffFuerDenAufrufAusDerKasse()
        {
            // When a ServerParameter is already set, no access is created and
            // _InitialisiereImplementation is not called.
            if (_ServerParameter != null)
            {
                return;
            }

            _ErzeugeDbZugriff();
            _InitialisiereImplementation();
        }

        protected void _SetzeDbVerbindungZurueck()
        {
            Anwendungsdaten.DbVerbindung = _DbVerbindung;
        }

        protected void _ErzeugeDbZugriff()
        {
            Anwendungsdaten.DbVerbindung = DatenbankVerbindung.Oracle;
            _DbZugriff = _Zugriff();
            _TrageConnectionStringEin();
        }

        protected virtual void _TrageConnectionStringEin()
        {
            // The string is whatever _SetzeDbVerbindungFuerKasse or _SetzeDbVerbindungFuerWinwa
            // stored last.
            _DbZugriff.StandardConnectionString = _StandardConnectionString;
        }
    }
}
