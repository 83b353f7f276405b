/*
 * Maps rows of the kabz table to Kabz objects and back. Two groups of SQL text are built: fixed
 * generated statements, and additional statements built from templates that take two placeholders
 * for the kabz_dt_satzc1 and kabz_dt_satzc2 columns. Here the placeholders are the bare column and
 * parameter names, so those two columns are read and written unchanged. KabzEncMapper passes
 * DECRYPTBYKEY and ENCRYPTBYKEY expressions into the same templates instead. Reading relies on the
 * SELECT aliases, and writing relies on the parameter names, so the templates,
 * ErzeugeDatenObjektAus and the parameter lists must keep the same column and parameter names.
 */
using ElvoNex.Backend.Basis;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Resourcen;
using System;
using System.Data;

namespace ElvoNex.Datenzugriff.Kasse
{
    /// <summary>
    /// Die Klasse ermöglicht den Zugriff auf die Datenbanktabelle kabz.
    /// </summary>
    public class KabzMapper : DatenMapper<Kabz>, IKabzMapper
    {
        #region Properties

        /// <summary>
        /// Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc1.
        /// </summary>
        private const string _PlatzhalterKabzDtSatzC1 = "kabz_dt_satzc1";

        /// <summary>
        /// Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc2.
        /// </summary>
        private const string _PlatzhalterKabzDtSatzC2 = "kabz_dt_satzc2";

        /// <summary>
        /// Der Platzhalter für den Encrypt-Code für kabz_dt_satzc1 in der INSERT- / UPDATE-Anweisung.
        /// </summary>
        private const string _PlatzhalterParameterKabzDtSatzC1 = "@KabzDtSatzc1";

        /// <summary>
        /// Der Platzhalter für den Encrypt-Code für kabz_dt_satzc2 in der INSERT- / UPDATE-Anweisung.
        /// </summary>
        private const string _PlatzhalterParameterKabzDtSatzC2 = "@KabzDtSatzc2";

        #endregion Properties

        #region Functions

        /// <summary>
        /// Es werden alle zusätzliche SQL-Statements definiert.
        /// </summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // Calling the base first means that any statement the base assigns to the same fields
            // is replaced by the assignments below, not the other way round. KabzEncMapper relies
            // on the same order: it calls this method and then overwrites the five statements
            // again with its encryption expressions.
            base._DefiniereZusaetzlicheSqlStatements();

            // teilweise manuelle SQL-Statements
            _SqlSelectAlle = _DefiniereSqlSelectAlleStatement(_PlatzhalterKabzDtSatzC1, _PlatzhalterKabzDtSatzC2);
            // With the plain placeholders, the select line "{0} AS kabz_dt_satzc1" becomes
            // "kabz_dt_satzc1 AS kabz_dt_satzc1". The result set therefore has the same column
            // names that the encrypted variant produces through its alias.
            _SqlSelectEinen = _DefiniereSqlSelectEinenStatement(_PlatzhalterKabzDtSatzC1, _PlatzhalterKabzDtSatzC2);
            // Here the placeholder is the bare parameter name, so the SET clause reads
            // "kabz_dt_satzc1 = @KabzDtSatzc1". In KabzEncMapper the same slot becomes
            // "ENCRYPTBYKEY(..., @KabzDtSatzc1)", so both variants depend on a parameter with
            // exactly this name.
            _SqlUpdate = _DefiniereSqlUpdateStatement(_PlatzhalterParameterKabzDtSatzC1, _PlatzhalterParameterKabzDtSatzC2);
            // The insert follows the same pattern as the update: {0} and {1} in VALUES become
            // @KabzDtSatzc1 and @KabzDtSatzc2, which _ErstelleParameterListeFuerSpeicherung
            // supplies.
            _SqlInsert = _DefiniereSqlInsertStatement(_PlatzhalterParameterKabzDtSatzC1, _PlatzhalterParameterKabzDtSatzC2);
            // The short-list statement has neither a WHERE clause nor a where marker, so it
            // returns every row of every mandant.
            _SqlSelectKurzliste = _DefiniereSqlSelectKurzlisteStatement(_PlatzhalterKabzDtSatzC1, _PlatzhalterKabzDtSatzC2);
        }

        /// <summary>
        /// Es wird das SQL-Insert-Statement für die Tabelle erstellt.
        /// </summary>
        /// <param name="parameterKabzDtSatzC1">Der Encrypt-Code für kabz_dt_satzc1 in der INSERT-Anweisung.</param>
        /// <param name="parameterKabzDtSatzC2">Der Encrypt-Code für kabz_dt_satzc2 in der INSERT-Anweisung.</param>
        /// <returns>Das SQL-Statement.</returns>
        protected string _DefiniereSqlInsertStatement(string parameterKabzDtSatzC1, string parameterKabzDtSatzC2)
        {
            // The column list and the VALUES list are matched by position. {0} and {1} sit in the
            // 15th and 16th places on both sides, so a column added to one list must be added at
            // the same place in the other. The arguments are inserted as SQL text, not as values;
            // the values arrive only through parameters. Any literal brace added to this template
            // would have to be doubled for string.Format.
            return string.Format(@"INSERT kabz
                                 (kabz_mandant, kabz_key_fili, kabz_kasse, kabz_key_kast,
                                  kabz_bonnr, kabz_posnr, kabz_zahlungsart, kabz_betrag,
                                  kabz_belegnr, kabz_belegdatum, kabz_kartentyp, kabz_waer,
                                  kabz_waer_betrag, kabz_status, 
                                  kabz_dt_satzc1, 
                                  kabz_dt_satzc2,
                                  kabz_transfer, kabz_transdat, kabz_editor, kabz_editdat,
                                  kabz_key_guts, kabz_kurs, kabz_mwst_betrag, kabz_mwst)
                          VALUES (@KabzMandant, @KabzKeyFili, @KabzKasse, @KabzKeyKast,
                                  @KabzBonnr, @KabzPosnr, @KabzZahlungsart, @KabzBetrag,
                                  @KabzBelegnr, @KabzBelegdatum, @KabzKartentyp, @KabzWaer,
                                  @KabzWaerBetrag, @KabzStatus, 
                                  {0}, 
                                  {1},
                                  @KabzTransfer, @KabzTransdat, @KabzEditor, @KabzEditdat,
                                  @KabzKeyGuts, @KabzKurs, @KabzMwstBetrag, @KabzMwst)", parameterKabzDtSatzC1, parameterKabzDtSatzC2);
        }

        /// <summary>
        /// Es wird das SQL-Update-Statement für die Tabelle erstellt.
        /// </summary>
        /// <param name="parameterKabzDtSatzC1">Der Encrypt-Code für kabz_dt_satzc1 in der UPDATE-Anweisung.</param>
        /// <param name="parameterKabzDtSatzC2">Der Encrypt-Code für kabz_dt_satzc2 in der UPDATE-Anweisung.</param>
        /// <returns>Das SQL-Statement.</returns>
        protected string _DefiniereSqlUpdateStatement(string parameterKabzDtSatzC1, string parameterKabzDtSatzC2)
        {
            // The update sets every column except the six key columns, which only appear in the
            // WHERE clause. A key therefore cannot be changed by an update; the statement simply
            // matches no row if the key differs from what is stored.
            return string.Format(@"UPDATE kabz
                              SET kabz_zahlungsart = @KabzZahlungsart,
                                  kabz_betrag = @KabzBetrag,
                                  kabz_belegnr = @KabzBelegnr,
                                  kabz_belegdatum = @KabzBelegdatum,
                                  kabz_kartentyp = @KabzKartentyp,
                                  kabz_waer = @KabzWaer,
                                  kabz_waer_betrag = @KabzWaerBetrag,
                                  kabz_status = @KabzStatus,
                                  kabz_dt_satzc1 = {0},
                                  kabz_dt_satzc2 = {1},
                                  kabz_transfer = @KabzTransfer,
                                  kabz_transdat = @KabzTransdat,
                                  kabz_editor = @KabzEditor,
                                  kabz_editdat = @KabzEditdat,
                                  kabz_key_guts = @KabzKeyGuts,
                                  kabz_kurs = @KabzKurs,
                                  kabz_mwst_betrag = @KabzMwstBetrag,
                                  kabz_mwst = @KabzMwst
                            WHERE kabz_mandant = @KabzMandant
                              AND kabz_key_fili = @KabzKeyFili
                              AND kabz_kasse = @KabzKasse
                              AND kabz_key_kast = @KabzKeyKast
                              AND kabz_bonnr = @KabzBonnr
                              AND kabz_posnr = @KabzPosnr", parameterKabzDtSatzC1, parameterKabzDtSatzC2);
        }

        /// <summary>
        /// Es wird das SELECT-Statement erstellt, um einen Datensatz aus der Tabelle anhand seines Schlüssels zu lesen.
        /// </summary>
        /// <param name="kabzDtSatzC1">Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc1.</param>
        /// <param name="kabzDtSatzC2">Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc2.</param>
        /// <returns>Das SQL-Statement.</returns>
        protected string _DefiniereSqlSelectEinenStatement(string kabzDtSatzC1, string kabzDtSatzC2)
        {
            // The two special columns come last and always carry an alias. When KabzEncMapper
            // passes "CAST(DECRYPTBYKEY(kabz_dt_satzc1) AS char(128))", the line becomes
            // "CAST(...) AS kabz_dt_satzc1". ErzeugeDatenObjektAus can then still find the value
            // under the column name. Without the alias, an expression column would have no such
            // name.
            return string.Format(@"SELECT kabz_mandant
                                      ,kabz_key_fili
                                      ,kabz_kasse
                                      ,kabz_key_kast
                                      ,kabz_bonnr
                                      ,kabz_posnr
                                      ,kabz_zahlungsart
                                      ,kabz_betrag
                                      ,kabz_belegnr
                                      ,kabz_belegdatum
                                      ,kabz_kartentyp
                                      ,kabz_waer
                                      ,kabz_waer_betrag
                                      ,kabz_status
                                      ,kabz_transfer
                                      ,kabz_transdat
                                      ,kabz_editor
                                      ,kabz_editdat
                                      ,kabz_key_guts
                                      ,kabz_kurs
                                      ,kabz_mwst_betrag
                                      ,kabz_mwst
                                      ,{0} AS kabz_dt_satzc1
                                      ,{1} AS kabz_dt_satzc2 
                                 FROM kabz
                                WHERE kabz_mandant = @KabzMandant
                                  AND kabz_key_fili = @KabzKeyFili
                                  AND kabz_kasse = @KabzKasse
                                  AND kabz_key_kast = @KabzKeyKast
                                  AND kabz_bonnr = @KabzBonnr
                                  AND kabz_posnr = @KabzPosnr", kabzDtSatzC1, kabzDtSatzC2);
        }

        /// <summary>
        /// Es wird das SELECT-Statement erstellt, um alle Datensätze aus der Tabelle zu lesen.
        /// </summary>
        /// <param name="kabzDtSatzC1">Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc1.</param>
        /// <param name="kabzDtSatzC2">Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc2.</param>
        /// <returns>Das SQL-Statement.</returns>
        protected string _DefiniereSqlSelectAlleStatement(string kabzDtSatzC1, string kabzDtSatzC2)
        {
            // The text "<<PlatzhalterWhere>>" is left in the statement as a marker. No code in
            // this class replaces it, so the statement cannot run as it stands until the marker
            // has been replaced.
            return string.Format(@"SELECT kabz_mandant
                                     ,kabz_key_fili
                                     ,kabz_kasse
                                     ,kabz_key_kast
                                     ,kabz_bonnr
                                     ,kabz_posnr
                                     ,kabz_zahlungsart
                                     ,kabz_betrag
                                     ,kabz_belegnr
                                     ,kabz_belegdatum
                                     ,kabz_kartentyp
                                     ,kabz_waer
                                     ,kabz_waer_betrag
                                     ,kabz_status
                                     ,kabz_transfer
                                     ,kabz_transdat
                                     ,kabz_editor
                                     ,kabz_editdat
                                     ,kabz_key_guts
                                     ,kabz_kurs
                                     ,kabz_mwst_betrag
                                     ,kabz_mwst
                                     ,{0} AS kabz_dt_satzc1
                                     ,{1} AS kabz_dt_satzc2 
                                FROM dbo.kabz 
                               <<PlatzhalterWhere>>", kabzDtSatzC1, kabzDtSatzC2);
        }

        /// <summary>
        /// Es wird das SELECT-Statement erstellt, um für die Kurzliste alle Datensätze aus der Tabelle zu lesen.
        /// </summary>
        /// <param name="kabzDtSatzC1">Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc1.</param>
        /// <param name="kabzDtSatzC2">Der Platzhalter für den Encrypt/Decrypt-Code für kabz_dt_satzc2.</param>
        /// <returns>Das SQL-Statement.</returns>
        protected string _DefiniereSqlSelectKurzlisteStatement(string kabzDtSatzC1, string kabzDtSatzC2)
        {
            // This uses the same column list and aliases as the other selects, but has no filter
            // of any kind, unlike the select-all statement with its where marker.
            return string.Format(@"SELECT kabz_mandant
                                          ,kabz_key_fili
                                          ,kabz_kasse
                                          ,kabz_key_kast
                                          ,kabz_bonnr
                                          ,kabz_posnr
                                          ,kabz_zahlungsart
                                          ,kabz_betrag
                                          ,kabz_belegnr
                                          ,kabz_belegdatum
                                          ,kabz_kartentyp
                                          ,kabz_waer
                                          ,kabz_waer_betrag
                                          ,kabz_status
                                          ,kabz_transfer
                                          ,kabz_transdat
                                          ,kabz_editor
                                          ,kabz_editdat
                                          ,kabz_key_guts
                                          ,kabz_kurs
                                          ,kabz_mwst_betrag
                                          ,kabz_mwst
                                          ,{0} AS kabz_dt_satzc1
                                          ,{1} AS kabz_dt_satzc2
                                     FROM dbo.kabz", kabzDtSatzC1, kabzDtSatzC2);
        }

        /// <summary>
        /// Es werden die SQL-Statements aus den entsprechenden Daten generiert.
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            // This filters by a parameter named @Mandant, not @KabzMandant, so the parameter lists
            // built below do not fit it. SELECT * returns the special columns under their own
            // names, which match the names ErzeugeDatenObjektAus reads.
            _SqlSelectAlle = @"SELECT * FROM dbo.kabz WHERE kabz_mandant = @Mandant";

            // The six AND conditions form the full key of a row. The same six parameters come from
            // both parameter lists in this class.
            _SqlSelectEinen = @"SELECT * FROM kabz WHERE kabz_mandant = @KabzMandant   AND kabz_key_fili = @KabzKeyFili   AND kabz_kasse = @KabzKasse   AND kabz_key_kast = @KabzKeyKast   AND kabz_bonnr = @KabzBonnr   AND kabz_posnr = @KabzPosnr";

            // This deletes at most the one row that has the given six key values. Its parameters
            // come from _ErstelleParameterListeFuerLoeschung.
            _SqlDelete = @"DELETE FROM kabz WHERE kabz_mandant = @KabzMandant   AND kabz_key_fili = @KabzKeyFili   AND kabz_kasse = @KabzKasse   AND kabz_key_kast = @KabzKeyKast   AND kabz_bonnr = @KabzBonnr   AND kabz_posnr = @KabzPosnr";

            // The column order here differs from the template update, which is harmless because
            // every value is bound by parameter name. The special columns are written straight
            // from @KabzDtSatzc1 and @KabzDtSatzc2, with no placeholder.
            _SqlUpdate = @" UPDATE kabz    SET kabz_zahlungsart = @KabzZahlungsart,        kabz_betrag = @KabzBetrag,        kabz_belegnr = @KabzBelegnr,        kabz_belegdatum = @KabzBelegdatum,        kabz_kartentyp = @KabzKartentyp,        kabz_waer = @KabzWaer,        kabz_waer_betrag = @KabzWaerBetrag,        kabz_status = @KabzStatus,        kabz_transfer = @KabzTransfer,        kabz_transdat = @KabzTransdat,        kabz_editor = @KabzEditor,        kabz_editdat = @KabzEditdat,        kabz_key_guts = @KabzKeyGuts,        kabz_kurs = @KabzKurs,        kabz_mwst_betrag = @KabzMwstBetrag,        kabz_dt_satzc1 = @KabzDtSatzc1,        kabz_dt_satzc2 = @KabzDtSatzc2,        kabz_mwst = @KabzMwst WHERE kabz_mandant = @KabzMandant   AND kabz_key_fili = @KabzKeyFili   AND kabz_kasse = @KabzKasse   AND kabz_key_kast = @KabzKeyKast   AND kabz_bonnr = @KabzBonnr   AND kabz_posnr = @KabzPosnr";

            // Here kabz_dt_satzc1 and kabz_dt_satzc2 come just before kabz_mwst in both lists,
            // whereas the template insert puts them after kabz_status. Each version is consistent
            // within itself because both of its lists use the same order.
            _SqlInsert = @"INSERT kabz (kabz_mandant, kabz_key_fili, kabz_kasse, kabz_key_kast,   kabz_bonnr, kabz_posnr, kabz_zahlungsart, kabz_betrag,   kabz_belegnr, kabz_belegdatum, kabz_kartentyp, kabz_waer,   kabz_waer_betrag, kabz_status, kabz_transfer, kabz_transdat,   kabz_editor, kabz_editdat, kabz_key_guts, kabz_kurs,   kabz_mwst_betrag, kabz_dt_satzc1, kabz_dt_satzc2, kabz_mwst) VALUES (@KabzMandant, @KabzKeyFili, @KabzKasse, @KabzKeyKast,   @KabzBonnr, @KabzPosnr, @KabzZahlungsart, @KabzBetrag,   @KabzBelegnr, @KabzBelegdatum, @KabzKartentyp, @KabzWaer,   @KabzWaerBetrag, @KabzStatus, @KabzTransfer, @KabzTransdat,   @KabzEditor, @KabzEditdat, @KabzKeyGuts, @KabzKurs,   @KabzMwstBetrag, @KabzDtSatzc1, @KabzDtSatzc2, @KabzMwst)";

            // This removes every kabz row of one mandant, selected only through @Mandant.
            _SqlDeleteFuerFilter = "DELETE FROM kabz WHERE kabz_mandant = @Mandant";
        }

        /// <summary>
        /// Es werden die Schlüsselfelder einer Tabelle geprüft
        /// </summary>
        /// <param name="element">Das zu prüfende Objekt.</param>
        protected override void _PruefeSchluesselFelder(Kabz element)
        {
        }

        /// <summary>
        /// Es wird ein mit Daten des angegebenen DataRecords gefülltes Objekt vom Datentyp Kabz erzeugt und zurückgegeben.
        /// </summary>
        /// <param name="datensatz">Der IDataRecord, welcher die Daten enthält.</param>
        /// <returns>Ein mit Daten gefülltes Objekt.</returns>
        public override Kabz ErzeugeDatenObjektAus(IDataRecord datensatz)
        {
            // Every column is read by name; nullable type arguments are used for the columns that
            // can hold no value, such as kabz_belegdatum. The special columns are read through
            // this class's private constants, "kabz_dt_satzc1" and "kabz_dt_satzc2". The equally
            // named private constants in KabzEncMapper do not replace them here, so the aliases in
            // the templates must keep these names. The new object is marked Unveraendert because
            // it matches the stored row.
            return new Kabz
            {
                kabz_mandant = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_mandant)),
                kabz_key_fili = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_key_fili)),
                kabz_kasse = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_kasse)),
                kabz_key_kast = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_key_kast)),
                kabz_bonnr = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_bonnr)),
                kabz_posnr = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_posnr)),
                kabz_zahlungsart = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_zahlungsart)),
                kabz_betrag = _ErmittleWert<decimal>(datensatz, nameof(Kabz.kabz_betrag)),
                kabz_belegnr = _ErmittleWert<string>(datensatz, nameof(Kabz.kabz_belegnr)),
                kabz_belegdatum = _ErmittleWert<DateTime?>(datensatz, nameof(Kabz.kabz_belegdatum)),
                kabz_kartentyp = _ErmittleWert<string>(datensatz, nameof(Kabz.kabz_kartentyp)),
                kabz_waer = _ErmittleWert<string>(datensatz, nameof(Kabz.kabz_waer)),
                kabz_waer_betrag = _ErmittleWert<decimal?>(datensatz, nameof(Kabz.kabz_waer_betrag)),
                kabz_status = _ErmittleWert<int?>(datensatz, nameof(Kabz.kabz_status)),
                kabz_transfer = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_transfer)),
                kabz_transdat = _ErmittleWert<DateTime?>(datensatz, nameof(Kabz.kabz_transdat)),
                kabz_editor = _ErmittleWert<int>(datensatz, nameof(Kabz.kabz_editor)),
                kabz_editdat = _ErmittleWert<DateTime>(datensatz, nameof(Kabz.kabz_editdat)),
                kabz_key_guts = _ErmittleWert<int?>(datensatz, nameof(Kabz.kabz_key_guts)),
                kabz_kurs = _ErmittleWert<decimal>(datensatz, nameof(Kabz.kabz_kurs)),
                kabz_mwst_betrag = _ErmittleWert<decimal?>(datensatz, nameof(Kabz.kabz_mwst_betrag)),
                kabz_dt_satzc1 = _ErmittleWert<string>(datensatz, _PlatzhalterKabzDtSatzC1),
                kabz_dt_satzc2 = _ErmittleWert<string>(datensatz, _PlatzhalterKabzDtSatzC2),
                kabz_mwst = _ErmittleWert<decimal>(datensatz, nameof(Kabz.kabz_mwst)),
                Status = ElementStatus.Unveraendert
            };
        }

        /// <summary>
        /// Es wird eine Liste mit Parametern zur Speicherung erstellt.
        /// </summary>
        /// <param name="element">Das Kabz mit den Daten.</param>
        /// <returns>Die erstellte Liste aus Parametern.</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(Kabz element)
        {
            // There are 24 parameters, one for each column of both insert statements. Each name
            // must appear exactly as written in the SQL. The six key parameters are needed both as
            // insert values and for the WHERE clause of the update. The special parameters take
            // their names from the constants "@KabzDtSatzc1" and "@KabzDtSatzc2", which are also
            // the names embedded in KabzEncMapper's ENCRYPTBYKEY expressions.
            return new IDataParameter[]
               {
                   Abfragen.ErzeugeParameter("@KabzMandant", element.kabz_mandant),
                   Abfragen.ErzeugeParameter("@KabzKeyFili", element.kabz_key_fili),
                   Abfragen.ErzeugeParameter("@KabzKasse", element.kabz_kasse),
                   Abfragen.ErzeugeParameter("@KabzKeyKast", element.kabz_key_kast),
                   Abfragen.ErzeugeParameter("@KabzBonnr", element.kabz_bonnr),
                   Abfragen.ErzeugeParameter("@KabzPosnr", element.kabz_posnr),
                   Abfragen.ErzeugeParameter("@KabzZahlungsart", element.kabz_zahlungsart),
                   Abfragen.ErzeugeParameter("@KabzBetrag", element.kabz_betrag),
                   Abfragen.ErzeugeParameter("@KabzBelegnr", element.kabz_belegnr),
                   Abfragen.ErzeugeParameter("@KabzBelegdatum", element.kabz_belegdatum),
                   Abfragen.ErzeugeParameter("@KabzKartentyp", element.kabz_kartentyp),
                   Abfragen.ErzeugeParameter("@KabzWaer", element.kabz_waer),
                   Abfragen.ErzeugeParameter("@KabzWaerBetrag", element.kabz_waer_betrag),
                   Abfragen.ErzeugeParameter("@KabzStatus", element.kabz_status),
                   Abfragen.ErzeugeParameter("@KabzTransfer", element.kabz_transfer),
                   Abfragen.ErzeugeParameter("@KabzTransdat", element.kabz_transdat),
                   Abfragen.ErzeugeParameter("@KabzEditor", element.kabz_editor),
                   Abfragen.ErzeugeParameter("@KabzEditdat", element.kabz_editdat),
                   Abfragen.ErzeugeParameter("@KabzKeyGuts", element.kabz_key_guts),
                   Abfragen.ErzeugeParameter("@KabzKurs", element.kabz_kurs),
                   Abfragen.ErzeugeParameter("@KabzMwstBetrag", element.kabz_mwst_betrag),
                   Abfragen.ErzeugeParameter(_PlatzhalterParameterKabzDtSatzC1, element.kabz_dt_satzc1),
                   Abfragen.ErzeugeParameter(_PlatzhalterParameterKabzDtSatzC2, element.kabz_dt_satzc2),
                   Abfragen.ErzeugeParameter("@KabzMwst", element.kabz_mwst)
               };
        }

        /// <summary>
        /// Es wird eine Liste mit Parametern zur Löschung erstellt.
        /// </summary>
        /// <param name="element">Das Kabz mit den Daten.</param>
        /// <returns>Die erstellte Liste aus Parametern.</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(Kabz element)
        {
            // These are only the six key parameters, matching the WHERE clauses of the single-row
            // delete and select statements.
            return new IDataParameter[]
               {
                   Abfragen.ErzeugeParameter("@KabzMandant", element.kabz_mandant),
                   Abfragen.ErzeugeParameter("@KabzKeyFili", element.kabz_key_fili),
                   Abfragen.ErzeugeParameter("@KabzKasse", element.kabz_kasse),
                   Abfragen.ErzeugeParameter("@KabzKeyKast", element.kabz_key_kast),
                   Abfragen.ErzeugeParameter("@KabzBonnr", element.kabz_bonnr),
                   Abfragen.ErzeugeParameter("@KabzPosnr", element.kabz_posnr)
               };
        }

        /// <summary>
        /// Es werden die Fehlermeldungen des angegebenen Objekts aktualisiert.
        /// </summary>
        /// <param name="element">Das Element vom Typ Fehlermeldung</param>
        protected override void _SetzeAktuelleFehlermeldungenFuer(Kabz element)
        {
            // A new KabzPruefung checks the element, and its result replaces the earlier content
            // of AktuelleFehlermeldungen, so messages from a previous element do not carry over.
            AktuelleFehlermeldungen = new KabzPruefung().Pruefe(element);
        }
        #endregion Functions
    }
}
