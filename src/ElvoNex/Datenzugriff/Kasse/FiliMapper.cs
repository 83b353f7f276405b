/*
 * Reads and writes branch rows of the fili table for one Mandant, turning each data record into a
 * Fili and each Fili back into named SQL parameters. The SQL is fixed text. The list and
 * filter-delete statements bind @Mandant and leave out rows that have a fili_deldat, while the
 * single-row select, update, insert and delete statements bind @FiliMandant and @FiliKeyFili.
 * ErmittleFilialSchluessel turns a branch number into the branch key through one scalar query and
 * throws when no usable key comes back. The validation messages are replaced by the FiliPruefung
 * result for each element handed in.
 */
#region Using
using System;
using System.Data;

using ElvoNex.Datenzugriff;
using GlobaleDefinitionen.Kasse;
using GlobaleDefinitionen;
#endregion

namespace ElvoNex.Datenzugriff.Kasse
{

    /// <summary>
    /// Datenmapper für die Datenbanktabelle fili
    /// </summary>
    public class FiliMapper : DatenMapper<Fili>, IFiliMapper
    {
        #region Privates Felder
        /// <summary>
        /// This scalar query is filled in _DefiniereZusaetzlicheSqlStatements and stays null until
        /// that method has run; ErmittleFilialSchluessel depends on it.
        /// </summary>
        private string _SqlFilialSchluesselFuerFilialNummer;
        #endregion

        #region Erbung
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // Returns only fili_mandant for live rows, giving one row per non-deleted branch of
            // the Mandant.
            _SqlSelectKurzliste = @"SELECT fili_mandant FROM dbo.fili WHERE fili_mandant = @Mandant AND fili_deldat IS NULL";
            // Binds @Mandant and @filifili, the two names ErmittleFilialSchluessel creates;
            // renaming either on one side only would leave a parameter unbound.
            _SqlFilialSchluesselFuerFilialNummer = @"
SELECT fili_key_fili FROM dbo.fili
WHERE fili_mandant = @Mandant
AND fili_fili = @filifili";
        }

        /// <summary>
        /// The Mandant comes from the caller's serverParameter and the branch number from the
        /// argument. The scalar result goes through ToString and int.TryParse, so a key returned as
        /// 17 gives 17. No row (null), or a value that is not integer text, leads to the exception.
        /// </summary>
        public int ErmittleFilialSchluessel(ServerParameter serverParameter, int filialNummer)
        {
            var parameter = new IDataParameter[]
            {
                Abfragen.ErzeugeParameter("@Mandant", serverParameter.Mandant),
                Abfragen.ErzeugeParameter("@filifili", filialNummer)
            };

            var resultat = Abfragen.ErmittleWertAusStatement(serverParameter, _SqlFilialSchluesselFuerFilialNummer, parameter, CommandType.Text);
            int filialSchluessel;
            // fili_fili in fili_key_fili umwandeln
            if (resultat == null || !int.TryParse(resultat.ToString(), out filialSchluessel))
                return _ThrowArgumentException(filialNummer);
            return filialSchluessel;
        }

        /// <summary>
        /// Declared to return int so it can stand in a return expression, but it always throws; the
        /// message names the branch number that had no match.
        /// </summary>
        public int _ThrowArgumentException(int filialNummer) {
            throw new ArgumentException($"Für fili_fili {filialNummer} aus den Optionen wurde in der Tabelle fili kein passender key_fili gefunden");
        }

        protected override void _DefiniereGenerierteSqlStatements()
        {
            // The list and filter statements use @Mandant and skip rows that have a fili_deldat;
            // the single-row statements use @FiliMandant and @FiliKeyFili, matching the parameter
            // lists built further down.
            _SqlSelectAlle = @"SELECT * FROM dbo.fili WHERE fili_mandant = @Mandant AND fili_deldat IS NULL";
            _SqlSelectEinen = @"SELECT * FROM fili WHERE fili_mandant = @FiliMandant   AND fili_key_fili = @FiliKeyFili";
            _SqlDelete = @"DELETE FROM fili WHERE fili_mandant = @FiliMandant   AND fili_key_fili = @FiliKeyFili";
            // Update sets sixteen columns and uses the two key columns only in WHERE, so it cannot
            // change key values; insert writes all eighteen columns.
            _SqlUpdate = @" UPDATE fili    SET fili_fili = @FiliFili,        fili_kurz = @FiliKurz,        fili_leitwaer = @FiliLeitwaer,        fili_waer = @FiliWaer,        fili_paketnr = @FiliPaketnr,        fili_hptztlg = @FiliHptztlg,        fili_ztlg_figr = @FiliZtlgFigr,        fili_deleditor = @FiliDeleditor,        fili_deldat = @FiliDeldat,        fili_steuernummer = @FiliSteuernummer,        fili_betriebsfa = @FiliBetriebsfa,        fili_land = @FiliLand,        fili_praemie = @FiliPraemie,        fili_praedat = @FiliPraedat,        fili_editor = @FiliEditor,        fili_editdat = @FiliEditdat WHERE fili_mandant = @FiliMandant   AND fili_key_fili = @FiliKeyFili";
            _SqlInsert = @"INSERT fili (fili_mandant, fili_key_fili, fili_fili, fili_kurz,   fili_leitwaer, fili_waer, fili_paketnr, fili_hptztlg,   fili_ztlg_figr, fili_deleditor, fili_deldat, fili_steuernummer,   fili_betriebsfa, fili_land, fili_praemie, fili_praedat,   fili_editor, fili_editdat) VALUES (@FiliMandant, @FiliKeyFili, @FiliFili, @FiliKurz,   @FiliLeitwaer, @FiliWaer, @FiliPaketnr, @FiliHptztlg,   @FiliZtlgFigr, @FiliDeleditor, @FiliDeldat, @FiliSteuernummer,   @FiliBetriebsfa, @FiliLand, @FiliPraemie, @FiliPraedat,  @FiliEditor, @FiliEditdat)";
            // Removes every live branch row of the Mandant at once, not a single element.
            _SqlDeleteFuerFilter = @"DELETE FROM fili WHERE fili_mandant = @Mandant AND fili_deldat IS NULL";
        }

        /// <summary>
        /// The body is empty, so this override performs no key-field check of its own.
        /// </summary>
        protected override void _PruefeSchluesselFelder(Fili element)
        {
        }

        /// <summary>
        /// fili_deleditor, fili_deldat, fili_praedat, fili_editor and fili_editdat are read as
        /// nullable types, the other columns as plain ones. Every object built here gets Status
        /// LokalGeaendert, whatever the row holds.
        /// </summary>
        public override Fili ErzeugeDatenObjektAus(IDataRecord datensatz)
        {
            return new Fili
            {
                fili_mandant = _ErmittleWert<int>(datensatz, "fili_mandant"),
                fili_key_fili = _ErmittleWert<int>(datensatz, "fili_key_fili"),
                fili_fili = _ErmittleWert<decimal>(datensatz, "fili_fili"),
                fili_kurz = _ErmittleWert<string>(datensatz, "fili_kurz"),
                fili_leitwaer = _ErmittleWert<string>(datensatz, "fili_leitwaer"),
                fili_waer = _ErmittleWert<string>(datensatz, "fili_waer"),
                fili_paketnr = _ErmittleWert<int>(datensatz, "fili_paketnr"),
                fili_hptztlg = _ErmittleWert<bool>(datensatz, "fili_hptztlg"),
                fili_ztlg_figr = _ErmittleWert<string>(datensatz, "fili_ztlg_figr"),
                fili_deleditor = _ErmittleWert<int?>(datensatz, "fili_deleditor"),
                fili_deldat = _ErmittleWert<DateTime?>(datensatz, "fili_deldat"),
                fili_steuernummer = _ErmittleWert<string>(datensatz, "fili_steuernummer"),
                fili_betriebsfa = _ErmittleWert<string>(datensatz, "fili_betriebsfa"),
                fili_land = _ErmittleWert<string>(datensatz, "fili_land"),
                fili_praemie = _ErmittleWert<string>(datensatz, "fili_praemie"),
                fili_praedat = _ErmittleWert<DateTime?>(datensatz, "fili_praedat"),
                fili_editdat = _ErmittleWert<DateTime?>(datensatz, "fili_editdat"),
                fili_editor = _ErmittleWert<int?>(datensatz, "fili_editor"),
                Status = ElementStatus.LokalGeaendert
            };
        }

        /// <summary>
        /// Erstellt die Parameterliste für die Speicherung eines einzelnen Elements
        /// </summary>
        /// <param name="element">zu speicherndes Element</param>
        /// <returns>Parameterliste</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(Fili element)
        {
            // One parameter for each of the eighteen columns, covering every name that _SqlUpdate
            // and _SqlInsert bind.
            return new IDataParameter[] {
                                          Abfragen.ErzeugeParameter("@FiliMandant", element.fili_mandant),
                                          Abfragen.ErzeugeParameter("@FiliKeyFili", element.fili_key_fili),
                                          Abfragen.ErzeugeParameter("@FiliFili", element.fili_fili),
                                          Abfragen.ErzeugeParameter("@FiliKurz", element.fili_kurz),
                                          Abfragen.ErzeugeParameter("@FiliLeitwaer", element.fili_leitwaer),
                                          Abfragen.ErzeugeParameter("@FiliWaer", element.fili_waer),
                                          Abfragen.ErzeugeParameter("@FiliPaketnr", element.fili_paketnr),
                                          Abfragen.ErzeugeParameter("@FiliHptztlg", element.fili_hptztlg),
                                          Abfragen.ErzeugeParameter("@FiliZtlgFigr", element.fili_ztlg_figr),
                                          Abfragen.ErzeugeParameter("@FiliDeleditor", element.fili_deleditor),
                                          Abfragen.ErzeugeParameter("@FiliDeldat", element.fili_deldat),
                                          Abfragen.ErzeugeParameter("@FiliSteuernummer", element.fili_steuernummer),
                                          Abfragen.ErzeugeParameter("@FiliBetriebsfa", element.fili_betriebsfa),
                                          Abfragen.ErzeugeParameter("@FiliLand", element.fili_land),
                                          Abfragen.ErzeugeParameter("@FiliPraemie", element.fili_praemie),
                                          Abfragen.ErzeugeParameter("@FiliPraedat", element.fili_praedat),
                                          Abfragen.ErzeugeParameter("@FiliEditor", element.fili_editor),
                                          Abfragen.ErzeugeParameter("@FiliEditdat", element.fili_editdat),
                                        };
        }

        /// <summary>
        /// Erstellt die Parameterliste für die Löschung eines einzelnen Elements
        /// </summary>
        /// <param name="element">zu löschendes Element</param>
        /// <returns>Parameterliste</returns>
        protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(Fili element)
        {
            // Only the two key columns, which are all that _SqlDelete and _SqlSelectEinen refer
            // to.
            return new IDataParameter[] {
                                          Abfragen.ErzeugeParameter("@FiliMandant", element.fili_mandant),
                                          Abfragen.ErzeugeParameter("@FiliKeyFili", element.fili_key_fili)
                                        };
        }

        protected override void _SetzeAktuelleFehlermeldungenFuer(Fili element)
        {
            // The previous messages are replaced entirely by the result for this element, not
            // added to.
            AktuelleFehlermeldungen = new FiliPruefung().Pruefe(element);
        }
        #endregion
    }
}
