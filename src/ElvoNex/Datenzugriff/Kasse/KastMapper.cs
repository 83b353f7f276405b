using ElvoNex.Backend.Basis;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Resourcen;
using System;
using System.Data;

namespace ElvoNex.Datenzugriff.Kasse
{
    /// <summary>
    /// Die Klasse ermöglicht den Zugriff auf die Datenbanktabelle kast.
    /// </summary>
    public class KastMapper : DatenMapper<Kast>, IKastMapper
    {
        #region Functions

        /// <summary>
        /// Es werden alle zusätzliche SQL-Statements definiert.
        /// </summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // teilweise manuelle SQL-Statements
            _SqlSelectKurzliste = @"SELECT * FROM dbo.kast";

            // <<PlatzhalterWhere>> is a literal token that must be replaced or removed before the
            // statement can run.
            _SqlSelectAlle = @"
SELECT * FROM dbo.kast 
 <<PlatzhalterWhere>>";
        }

        /// <summary>
        /// Es werden die SQL-Statements aus den entsprechenden Daten generiert.
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            // This selects only the rows of the mandant bound to @Mandant.
            _SqlSelectAlle = @"SELECT * FROM dbo.kast WHERE kast_mandant = @Mandant";

            // A till state record is identified by four key columns: mandant, branch, till and
            // kast key.
            _SqlSelectEinen = @"SELECT * FROM kast WHERE kast_mandant = @KastMandant   AND kast_key_fili = @KastKeyFili   AND kast_kasse = @KastKasse   AND kast_key_kast = @KastKeyKast";

            _SqlDelete = @"DELETE FROM kast WHERE kast_mandant = @KastMandant   AND kast_key_fili = @KastKeyFili   AND kast_kasse = @KastKasse   AND kast_key_kast = @KastKeyKast";

            // The key columns are only in the WHERE clause, so a key is never changed by an
            // update.
            _SqlUpdate = @" UPDATE kast    SET kast_datum_ab = @KastDatumAb,        kast_datum_bis = @KastDatumBis,        kast_bonnr = @KastBonnr,        kast_editor = @KastEditor,        kast_editdat = @KastEditdat WHERE kast_mandant = @KastMandant   AND kast_key_fili = @KastKeyFili   AND kast_kasse = @KastKasse   AND kast_key_kast = @KastKeyKast";

            _SqlInsert = @"INSERT kast (kast_mandant, kast_key_fili, kast_kasse, kast_key_kast,   kast_datum_ab, kast_datum_bis, kast_bonnr, kast_editor,   kast_editdat) VALUES (@KastMandant, @KastKeyFili, @KastKasse, @KastKeyKast,   @KastDatumAb, @KastDatumBis, @KastBonnr, @KastEditor,   @KastEditdat)";

            // This deletes every till state record of the mandant bound to @Mandant.
            _SqlDeleteFuerFilter = "DELETE FROM kast WHERE kast_mandant = @Mandant";
        }

        /// <summary>
        /// Es werden die Schlüsselfelder einer Tabelle geprüft
        /// </summary>
        /// <param name="element">Das zu prüfende Objekt.</param>
        protected override void _PruefeSchluesselFelder(Kast element)
        { }

        /// <summary>
        /// Es wird ein mit Daten des angegebenen DataRecords gefülltes Objekt vom Datentyp Kast erzeugt und zurückgegeben.
        /// </summary>
        /// <param name="datensatz">Der IDataRecord, welcher die Daten enthält.</param>
        /// <returns>Ein mit Daten gefülltes Objekt.</returns>
        public override Kast ErzeugeDatenObjektAus(IDataRecord datensatz)
        {
            // kast_datum_ab is read as non-nullable, while kast_datum_bis and kast_bonnr may be
            // NULL.
            return new Kast
            {
                kast_mandant = _ErmittleWert<int>(datensatz, nameof(Kast.kast_mandant)),
                kast_key_fili = _ErmittleWert<int>(datensatz, nameof(Kast.kast_key_fili)),
                kast_kasse = _ErmittleWert<int>(datensatz, nameof(Kast.kast_kasse)),
                kast_key_kast = _ErmittleWert<int>(datensatz, nameof(Kast.kast_key_kast)),
                kast_datum_ab = _ErmittleWert<DateTime>(datensatz, nameof(Kast.kast_datum_ab)),
                kast_datum_bis = _ErmittleWert<DateTime?>(datensatz, nameof(Kast.kast_datum_bis)),
                kast_bonnr = _ErmittleWert<int?>(datensatz, nameof(Kast.kast_bonnr)),
                kast_editor = _ErmittleWert<int>(datensatz, nameof(Kast.kast_editor)),
                kast_editdat = _ErmittleWert<DateTime>(datensatz, nameof(Kast.kast_editdat)),
                Status = ElementStatus.Unveraendert
            };
        }

        /// <summary>
        /// Es wird eine Liste mit Parametern zur Speicherung erstellt.
        /// </summary>
        /// <param name="element">Das Kast mit den Daten.</param>
        /// <returns>Die erstellte Liste aus Parametern.</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(Kast element)
        {
            // The names must match the parameters in the insert and update statements, including
            // the four keys in the update WHERE clause.
            return new IDataParameter[]
               {
                   Abfragen.ErzeugeParameter("@KastMandant", element.kast_mandant),
                   Abfragen.ErzeugeParameter("@KastKeyFili", element.kast_key_fili),
                   Abfragen.ErzeugeParameter("@KastKasse", element.kast_kasse),
                   Abfragen.ErzeugeParameter("@KastKeyKast", element.kast_key_kast),
                   Abfragen.ErzeugeParameter("@KastDatumAb", element.kast_datum_ab),
                   Abfragen.ErzeugeParameter("@KastDatumBis", element.kast_datum_bis),
                   Abfragen.ErzeugeParameter("@KastBonnr", element.kast_bonnr),
                   Abfragen.ErzeugeParameter("@KastEditor", element.kast_editor),
                   Abfragen.ErzeugeParameter("@KastEditdat", element.kast_editdat)
               };
        }

        /// <summary>
        /// Es wird eine Liste mit Parametern zur Löschung erstellt.
        /// </summary>
        /// <param name="element">Das Kast mit den Daten.</param>
        /// <returns>Die erstellte Liste aus Parametern.</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(Kast element)
        {
            // Only the four key values are bound for a delete.
            return new IDataParameter[]
               {
                   Abfragen.ErzeugeParameter("@KastMandant", element.kast_mandant),
                   Abfragen.ErzeugeParameter("@KastKeyFili", element.kast_key_fili),
                   Abfragen.ErzeugeParameter("@KastKasse", element.kast_kasse),
                   Abfragen.ErzeugeParameter("@KastKeyKast", element.kast_key_kast)
               };
        }

        /// <summary>
        /// Es werden die Fehlermeldungen des angegebenen Objekts aktualisiert.
        /// </summary>
        /// <param name="element">Das Element vom Typ Fehlermeldung</param>
        protected override void _SetzeAktuelleFehlermeldungenFuer(Kast element)
        {
            // The current error messages are replaced on each call, not added to.
            AktuelleFehlermeldungen = new KastPruefung().Pruefe(element);
        }
        #endregion Functions
    }
}
