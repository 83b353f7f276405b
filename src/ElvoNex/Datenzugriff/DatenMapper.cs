/*
 * Runs a concrete mapper's statements through an Abfrage created in InitialisiereMapper, which
 * must be called before any other public method because Abfragen and the statements are set there.
 * Reads map each row through ErzeugeDatenObjektAus. Filter reads and filter deletes build a
 * parameterized condition from Filterkriterium trees, with @Mandant from the ServerParameter
 * always bound first. Speichere picks insert or update from the element's Status and writes only
 * when the mapper's check leaves no errors. Every executed statement passes through
 * _PasseStatementAn first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Datenbankabstraktion;
using GlobaleDefinitionen;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Basis der Mapper. Ein Mapper legt seine Statements fest (erst die generierten, dann die zusätzlichen, die sie
    /// überschreiben dürfen), bildet Zeilen auf Datenobjekte ab und liefert die Parameter; diese Klasse führt sie aus.
    /// Jedes Statement läuft durch _PasseStatementAn. @Mandant ist der Mandant der ServerParameter.
    /// </summary>
    public abstract class DatenMapper<T> : IDatenMapper<T> where T : AbbildungBasis
    {
        /// <summary>
        /// A statement can contain this marker to place the filter condition itself; it becomes
        /// "WHERE ..." or disappears when there are no criteria.
        /// </summary>
        private const string _PlatzhalterWhere = "<<PlatzhalterWhere>>";

        /// <summary>
        /// After the first _Initialisiere, a repeated InitialisiereMapper keeps the statements
        /// already defined instead of defining them again.
        /// </summary>
        private bool _SqlStatementsDefiniert;
        /// <summary>
        /// Null when no _ErzeugeListenVerarbeitung was given; HoleAlleFuerFilter then queries
        /// directly.
        /// </summary>
        private IDatenMapperListenVerarbeitung<T> _ListenVerarbeitung;

        /// <summary>
        /// These stay null until _Initialisiere runs the generated and then the additional
        /// definitions.
        /// </summary>
        protected string _SqlSelectAlle;
        protected string _SqlSelectEinen;
        protected string _SqlSelectKurzliste;
        protected string _SqlInsert;
        protected string _SqlUpdate;
        protected string _SqlDelete;
        protected string _SqlDeleteFuerFilter;

        /// <summary>
        /// Erzeugt beim Initialisieren die Verarbeitung der Filterabfrage; ohne sie läuft die Abfrage direkt.
        /// </summary>
        protected Func<IDatenMapperListenVerarbeitung<T>> _ErzeugeListenVerarbeitung;

        /// <summary>
        /// Null before InitialisiereMapper, and replaced by a new Abfrage on each call.
        /// </summary>
        protected Abfrage Abfragen { get; private set; }

        /// <summary>
        /// Die Meldungen des letzten Speicherns oder Statements.
        /// </summary>
        public FehlerObjekt AktuelleFehlermeldungen { get; protected set; }

        public virtual void InitialisiereMapper(IDbZugriff dbZugriff)
        {
            Abfragen = new Abfrage(dbZugriff);
            _Initialisiere();
            // The factory runs last, after the statements are defined.
            _ListenVerarbeitung = _ErzeugeListenVerarbeitung == null ? null : _ErzeugeListenVerarbeitung();
        }

        /// <summary>
        /// Die Zeilen von _SqlSelectAlle, die alle Filterkriterien erfüllen.
        /// </summary>
        public ObservableCollection<T> HoleAlleFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien)
        {
            _PruefeServerParameter(serverParameter);
            return _ListenVerarbeitung == null
                ? _HoleAlleFuerFilter(serverParameter, filterkriterien)
                : _ListenVerarbeitung.HoleAlle(serverParameter, filterkriterien);
        }

        /// <summary>
        /// Liest das Element mit den Schlüsselwerten des übergebenen neu; null, wenn es nicht vorhanden ist.
        /// </summary>
        public T HoleEinen(ServerParameter serverParameter, T element)
        {
            _PruefeServerParameter(serverParameter);
            _PruefeElement(element);
            // The select for one element binds the parameters built for deletion, so
            // _SqlSelectEinen must use the same parameter names as _SqlDelete. An empty result
            // gives null.
            return _HoleElementeFuer(serverParameter, _SqlSelectEinen, _ErstelleParameterListeFuerLoeschung(element)).FirstOrDefault();
        }

        /// <summary>
        /// Die Kurzliste; ein Element enthält nur die Spalten, die ihr Statement liest. Ein Mapper ohne eigene
        /// Kurzliste listet wie _SqlSelectAlle ohne Filter.
        /// </summary>
        public ObservableCollection<T> HoleKurzliste(ServerParameter serverParameter)
        {
            _PruefeServerParameter(serverParameter);
            var parameter = new List<IDataParameter> { Abfragen.ErzeugeParameter("@Mandant", serverParameter.Mandant) };
            // No criteria are passed, so _ErgaenzeWhere only removes a placeholder or leaves the
            // statement as it is.
            return _HoleElementeFuer(serverParameter, _ErgaenzeWhere(_SqlSelectKurzliste ?? _SqlSelectAlle, null, parameter), parameter.ToArray());
        }

        /// <summary>
        /// Fügt ein neues Element ein, aktualisiert ein geändertes; ein unverändertes wird nicht geschrieben.
        /// </summary>
        public void Speichere(ServerParameter serverParameter, T element)
        {
            _PruefeServerParameter(serverParameter);
            _PruefeElement(element);
            // Reset here so an Unveraendert element, which matches no case below, leaves an empty
            // error object instead of earlier messages.
            AktuelleFehlermeldungen = new FehlerObjekt();
            switch (element.Status)
            {
                case ElementStatus.Neu:
                    _AktualisiereElement(serverParameter, element, _SqlInsert);
                    break;
                case ElementStatus.Geaendert:
                case ElementStatus.LokalGeaendert:
                    _AktualisiereElement(serverParameter, element, _SqlUpdate);
                    break;
            }
        }

        public void Loesche(ServerParameter serverParameter, T element)
        {
            _PruefeServerParameter(serverParameter);
            _PruefeElement(element);
            // The key parameters come from _ErstelleParameterListeFuerLoeschung; no validation
            // runs before the delete.
            _FuehreSqlStatementAus(serverParameter, _ErstelleParameterListeFuerLoeschung(element), _SqlDelete);
        }

        /// <summary>
        /// Löscht die Zeilen von _SqlDeleteFuerFilter, die alle Filterkriterien erfüllen.
        /// </summary>
        public void LoescheFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien)
        {
            _PruefeServerParameter(serverParameter);
            // @Mandant takes index 0, so the first filter parameter is named @Filter1.
            var parameter = new List<IDataParameter> { Abfragen.ErzeugeParameter("@Mandant", serverParameter.Mandant) };
            var sql = _ErgaenzeWhere(_SqlDeleteFuerFilter, filterkriterien, parameter);
            _FuehreSqlStatementAus(serverParameter, parameter.ToArray(), sql);
        }

        public abstract T ErzeugeDatenObjektAus(IDataRecord datensatz);

        protected abstract void _DefiniereGenerierteSqlStatements();

        protected virtual void _DefiniereZusaetzlicheSqlStatements()
        {
        }

        protected abstract IDataParameter[] _ErstelleParameterListeFuerSpeicherung(T element);

        protected abstract IDataParameter[] _ErstelleParameterListeFuerLoeschung(T element);

        /// <summary>
        /// Wirft eine Ausnahme, wenn ein Schlüsselfeld nicht belegt ist.
        /// </summary>
        protected abstract void _PruefeSchluesselFelder(T element);

        protected abstract void _SetzeAktuelleFehlermeldungenFuer(T element);

        protected virtual string _PasseStatementAn(string statement)
        {
            return statement;
        }

        protected void _Initialisiere()
        {
            if (_SqlStatementsDefiniert)
            {
                return;
            }

            _DefiniereGenerierteSqlStatements();
            _DefiniereZusaetzlicheSqlStatements();
            _SqlStatementsDefiniert = true;
        }

        protected void _PruefeServerParameter(ServerParameter serverParameter)
        {
            if (serverParameter == null)
            {
                throw new ArgumentNullException(nameof(serverParameter));
            }
        }

        protected void _PruefeElement(T element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }
        }

        /// <summary>
        /// Schreibt das Element mit dem Statement, wenn Schlüsselfelder und Prüfung es zulassen.
        /// </summary>
        protected void _AktualisiereElement(ServerParameter serverParameter, T element, string sql)
        {
            // A missing key throws before validation runs. With any error in
            // AktuelleFehlermeldungen after _SetzeAktuelleFehlermeldungenFuer, nothing is written
            // and the element keeps its status.
            _PruefeSchluesselFelder(element);
            _SetzeAktuelleFehlermeldungenFuer(element);
            if (AktuelleFehlermeldungen.HatFehler())
            {
                return;
            }

            _FuehreSqlStatementAus(serverParameter, _ErstelleParameterListeFuerSpeicherung(element), sql);
            // Reached only when the statement did not throw, so a repeated Speichere writes
            // nothing.
            element.Status = ElementStatus.Unveraendert;
        }

        protected ObservableCollection<T> _HoleAlleFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien)
        {
            var parameter = new List<IDataParameter> { Abfragen.ErzeugeParameter("@Mandant", serverParameter.Mandant) };
            var sql = _ErgaenzeWhere(_SqlSelectAlle, filterkriterien, parameter);
            return _HoleElementeFuer(serverParameter, sql, parameter.ToArray());
        }

        protected ObservableCollection<T> _HoleElementeFuer(ServerParameter serverParameter, string sql, IDataParameter[] parameter)
        {
            return new ObservableCollection<T>(Abfragen.HoleDatensaetze(_PasseStatementAn(sql), parameter, ErzeugeDatenObjektAus));
        }

        protected int _FuehreSqlStatementAus(ServerParameter serverParameter, IDataParameter[] parameter, string sql)
        {
            // Resetting before each statement means the messages always belong to the latest call.
            AktuelleFehlermeldungen = new FehlerObjekt();
            return Abfragen.FuehreAus(_PasseStatementAn(sql), parameter);
        }

        /// <summary>
        /// Der Wert der Spalte als T; DBNull und eine Spalte, die das Statement nicht liest, geben default(T).
        /// </summary>
        protected TWert _ErmittleWert<TWert>(IDataRecord datensatz, string spalte)
        {
            // Columns are searched by name, ignoring case. A DBNull match does not end the search,
            // so a later column with the same name can still supply the value.
            for (var i = 0; i < datensatz.FieldCount; i++)
            {
                if (string.Equals(datensatz.GetName(i), spalte, StringComparison.OrdinalIgnoreCase) && !datensatz.IsDBNull(i))
                {
                    // Convert.ChangeType cannot target Nullable, so it converts to the underlying
                    // type. For example, 5 read as decimal with TWert int? becomes int 5, which
                    // then unboxes to int? 5.
                    var typ = Nullable.GetUnderlyingType(typeof(TWert)) ?? typeof(TWert);
                    return (TWert)Convert.ChangeType(datensatz.GetValue(i), typ, CultureInfo.InvariantCulture);
                }
            }

            return default(TWert);
        }

        /// <summary>
        /// Setzt die Bedingung der Filterkriterien an die Stelle von &lt;&lt;PlatzhalterWhere&gt;&gt; oder hängt sie an
        /// die WHERE-Klausel des Statements an.
        /// </summary>
        private string _ErgaenzeWhere(string sql, IList<Filterkriterium> filterkriterien, List<IDataParameter> parameter)
        {
            // Null criteria count as an empty list and give an empty condition.
            var bedingung = _ErstelleBedingung(filterkriterien ?? new List<Filterkriterium>(), " AND ", parameter);
            if (sql.Contains(_PlatzhalterWhere))
            {
                // The marker is replaced even when the condition is empty, so it never reaches the
                // database.
                return sql.Replace(_PlatzhalterWhere, bedingung.Length == 0 ? string.Empty : "WHERE " + bedingung);
            }

            if (bedingung.Length == 0)
            {
                return sql;
            }

            // Any WHERE in the text, ignoring case, makes the condition an AND addition. For
            // example, "SELECT * FROM t WHERE a = 1" with one criterion becomes "... WHERE a = 1
            // AND (x = @Filter1)".
            return sql + (Regex.IsMatch(sql, @"\bWHERE\b", RegexOptions.IgnoreCase) ? " AND " : " WHERE ") + bedingung;
        }

        private string _ErstelleBedingung(IEnumerable<Filterkriterium> filterkriterien, string verknuepfung, List<IDataParameter> parameter)
        {
            // Each part is wrapped in parentheses so OR groups keep their precedence. For example,
            // two criteria give "(a = @Filter1) AND (b = @Filter2)", and an empty list gives an
            // empty string.
            return string.Join(verknuepfung, filterkriterien.Select(f => "(" + _ErstelleBedingung(f, parameter) + ")"));
        }

        private string _ErstelleBedingung(Filterkriterium filterkriterium, List<IDataParameter> parameter)
        {
            if (filterkriterium.FilterListe != null)
            {
                // A group joins with AND only for Filtertyp.Und and with OR for every other type.
                // A group's own Operator, Tabellenfeld and Wert are ignored.
                return _ErstelleBedingung(filterkriterium.FilterListe, filterkriterium.Filtertyp == Filtertyp.Und ? " AND " : " OR ", parameter);
            }

            switch (filterkriterium.Operator)
            {
                case Operator.IstNull:
                    // Binds no parameter and ignores Wert.
                    return filterkriterium.Tabellenfeld + " IS NULL";
                case Operator.SelectIn:
                    // The values stay text after trimming. For example, "0,12" after @Mandant
                    // gives "feld IN (@Filter1, @Filter2)".
                    var werte = Convert.ToString(filterkriterium.Wert, CultureInfo.InvariantCulture).Split(',');
                    return filterkriterium.Tabellenfeld + " IN (" + string.Join(", ", werte.Select(w => _NeuerParameter(w.Trim(), parameter))) + ")";
                default:
                    // Gleich and any other operator give equality. Only Filtertyp.String turns the
                    // value into invariant text; other values are bound as given.
                    var wert = filterkriterium.Filtertyp == Filtertyp.String ? Convert.ToString(filterkriterium.Wert, CultureInfo.InvariantCulture) : filterkriterium.Wert;
                    return filterkriterium.Tabellenfeld + " = " + _NeuerParameter(wert, parameter);
            }
        }

        private string _NeuerParameter(object wert, List<IDataParameter> parameter)
        {
            // Each call adds exactly one parameter, so numbering by the current count keeps names
            // unique within one statement.
            var name = "@Filter" + parameter.Count;
            parameter.Add(Abfragen.ErzeugeParameter(name, wert));
            return name;
        }
    }
}
