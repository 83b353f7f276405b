/*
 * Maps rows of the kund table to KundKasse objects and back, and builds every SQL text the generic
 * DatenMapper base runs for this table. The select, insert and update texts come from template
 * methods that take the expressions for four columns (kund_kurz, kund_memo, kund_kundenkarte,
 * kund_USt_Ident) as arguments. Here those arguments are plain column and parameter names, while
 * KundKasseEncMapper passes DECRYPTBYKEY and ENCRYPTBYKEY expressions into the same templates.
 * Reading goes through ErzeugeDatenObjektAus, which finds values by the column aliases the selects
 * produce. Writing binds parameters whose names must match the @ placeholders in the insert and
 * update texts, and a separate query computes the remaining GWV amount for one customer.
 */
using System;
using System.Data;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    /// <summary>
    /// Datenzugriffsklasse für Kundendaten
    /// </summary>
    public class KundKasseMapper : DatenMapper<KundKasse>, IKundKasseMapper
    {
        /// <summary>
        /// Platzhalter für die Spalte kund_kurz.
        /// </summary>
        private const string _PlatzhalterKundKurz = "kund_kurz";
        /// <summary>
        /// Platzhalter für die Spalte kund_memo.
        /// </summary>
        private const string _PlatzhalterKundMemo = "kund_memo";
        /// <summary>
        /// Platzhalter für die Spalte kund_kundenkarte.
        /// </summary>
        private const string _PlatzhalterKundKundenkarte = "kund_kundenkarte";
        /// <summary>
        /// Platzhalter für die Spalte kund_USt_Ident.
        /// </summary>
        private const string _PlatzhalterKundUstIdent = "kund_USt_Ident";
        /// <summary>
        /// Platzhalter des Parameters für die Spalte kund_kurz.
        /// </summary>
        private const string _PlatzhalterParameterKundKurz = "@KundKurz";
        /// <summary>
        /// Platzhalter des Parameters für die Spalte kund_memo.
        /// </summary>
        private const string _PlatzhalterParameterKundMemo = "@KundMemo";
        /// <summary>
        /// Platzhalter des Parameters für die Spalte kund_kundenkarte.
        /// </summary>
        private const string _PlatzhalterParameterKundKundenkarte = "@KundKundenkarte";
        /// <summary>
        /// Platzhalter des Parameters für die Spalte kund_USt_Ident.
        /// </summary>
        private const string _PlatzhalterParameterKundUstIdent = "@KundUStIdent";

        /// <summary>
        /// SQL Statement für den noch offenen Betrag der GWV.
        /// </summary>
        private string _SqlSelectNochOffenenGwvBetrag;

        /// <summary>
        /// initialisiert die SQL Statements, die individuell pro Tabelle erzeugt werden.
        /// </summary>
        protected override void _DefiniereGenerierteSqlStatements()
        {
            // KundKasseEncMapper calls this method first and then replaces _SqlSelectEinen,
            // _SqlUpdate and _SqlInsert. The delete statements assigned further down therefore
            // reach the encrypted mapper only through this call, so they should stay assigned
            // here.
            _SqlSelectEinen =
                    _DefiniereSqlSelectEinenStatement(_PlatzhalterKundKurz, _PlatzhalterKundMemo, _PlatzhalterKundKundenkarte, _PlatzhalterKundUstIdent);

            // Deletes by the full key, mandant plus customer key, using the same two parameter
            // names that _ErstelleParameterListeFuerLoeschung creates.
            _SqlDelete =
                    "DELETE FROM kund" +
                    " WHERE kund_mandant = @KundMandant" +
                    "   AND kund_key_kund = @KundKeyKund";

            // The parameter names themselves are the substituted values here, so this text differs
            // from the encrypted variant only in the ENCRYPTBYKEY wrapping around the same @
            // names; the parameter list therefore works for both mappers.
            _SqlUpdate =
                _DefiniereSqlUpdateStatement(_PlatzhalterParameterKundKurz, _PlatzhalterParameterKundMemo, _PlatzhalterParameterKundKundenkarte, _PlatzhalterParameterKundUstIdent);

            // The insert names 33 columns and 33 values, and the {0} to {3} slots sit at the
            // positions of kund_kurz, kund_memo, kund_kundenkarte and kund_ust_ident. A column
            // added here needs a value in the same position and a parameter in
            // _ErstelleParameterListeFuerSpeicherung.
            _SqlInsert =
                _DefiniereSqlInsertStatement(_PlatzhalterParameterKundKurz, _PlatzhalterParameterKundMemo, _PlatzhalterParameterKundKundenkarte, _PlatzhalterParameterKundUstIdent);

            // For one mandant this removes every row whose kund_deldat is null; rows that already
            // carry a deletion date stay in the table.
            _SqlDeleteFuerFilter =
                "DELETE FROM kund WHERE kund_mandant = @Mandant AND kund_deldat is null";
        }

        /// <summary>
        /// initialisiert die SQL Statements, die individuell pro Tabelle erzeugt werden.
        /// </summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
            // Returns only kund_mandant, one value for each row of the mandant that has no
            // deletion date.
            _SqlSelectKurzliste =
                "SELECT kund_mandant FROM dbo.kund WHERE kund_mandant = @Mandant AND kund_deldat is null";

            // Built with plain column names; the encrypted mapper calls this method through base
            // and then overwrites the field with its decrypting variant.
            _SqlSelectAlle =
                _DefiniereSqlSelectAlleStatement(_PlatzhalterKundKurz, _PlatzhalterKundMemo, _PlatzhalterKundKundenkarte, _PlatzhalterKundUstIdent);

            // The remaining amount is mans_gwv_betrag minus the customer's kgwv_wert for the
            // current calendar year, taken from GETDATE on the database server, and a missing year
            // row counts as 0. For example, 500 minus 120 gives 380, and with no kgwv row it gives
            // 500. Only customers flagged both as employee and as GWV-active produce a row. If the
            // mandant has no mans row, the left join leaves mans_gwv_betrag null, and the
            // difference is null as well.
            _SqlSelectNochOffenenGwvBetrag =
                                                    @"
SELECT mans_gwv_betrag - ISNULL(kgwv.kgwv_wert, 0) AS aktuelles_jahr_kgwv_wert
    FROM dbo.kund LEFT OUTER JOIN dbo.kgwv ON kgwv_mandant = kund_mandant 
                                        AND kgwv_key_kund = kund_key_kund 
								        AND kgwv_jahr = DATEPART(YEAR, GETDATE()) 
				  LEFT OUTER JOIN dbo.mans ON mans_mandant = kund_mandant
                        WHERE kund_ist_mitarbeiter = 1 
                        AND kund_gwv_aktiv = 1
                        AND kund_mandant = @Mandant  
                        AND kund_key_kund = @KundKeyKund ";
        }

        /// <summary>
        /// Gibt den SQL Select all Statement zurück.
        /// </summary>
        protected string _DefiniereSqlSelectAlleStatement(string kundKurz, string kundMemo, string kundKundenkarte, string kundUstIdent)
        {
            // Each slot is followed by AS and a fixed column name, so whatever expression is
            // substituted, the result column keeps the name that ErzeugeDatenObjektAus reads. The
            // <<PlatzhalterWhere>> marker stands where a WHERE clause belongs; as built here, the
            // text carries no filter.
            return string.Format(@"
SELECT kund_mandant,
       kund_key_kund,
       kund_spr,
       kund_kund,
       {0} AS kund_kurz,
       {1} AS kund_memo,
       kund_limit,
       kund_geb,
       kund_kunkarte,
       kund_zahlungsart,
       {2} AS kund_kundenkarte,
       kund_rabattsatz,
       kund_rabatt,
       kund_verbundnr,
       kund_editor,
       kund_editdat,
       kund_eigenschaft1,
       kund_eigenschaft2,
       kund_eigenschaft3,
       kund_eigenschaft4,
       kund_eigenschaft5,
       kund_anlagedatum,
       kund_deleditor,
       kund_deldat,
       kund_praemie,
       kund_praedat,
       kund_konzernnr,
       kund_dat_Erstkauf,
       kund_total_menge,
       kund_total_umsatz,
       {3} AS kund_ust_ident,
       kund_no_mailing,
       kund_key_fili,
       kund_ist_mitarbeiter,
       kund_gwv_aktiv 
  FROM dbo.kund 
 <<PlatzhalterWhere>>", kundKurz, kundMemo, kundKundenkarte, kundUstIdent);
        }

        /// <summary>
        /// Gibt den SQL Insert Statement für die Datenbanktabelle zurück.
        /// </summary>
        protected string _DefiniereSqlInsertStatement(string parameterKundKurz, string parameterKundMemo, string parameterKundKundenkarte, string parameterKundUstIdent)
        {
            // string.Format fills {0} with kund_kurz, {1} with kund_memo, {2} with
            // kund_kundenkarte and {3} with kund_ust_ident. Any literal brace added to this text
            // would have to be doubled, or the format call throws.
            return string.Format(@"
INSERT kund
 (kund_mandant, kund_key_kund, kund_spr, kund_kund, 
  kund_kurz, kund_memo, kund_limit, kund_geb, 
  kund_kunkarte, kund_zahlungsart, kund_kundenkarte, kund_rabattsatz, 
  kund_rabatt, kund_verbundnr, kund_editor, kund_editdat, 
  kund_eigenschaft1, kund_eigenschaft2, kund_eigenschaft3, kund_eigenschaft4, 
  kund_eigenschaft5, kund_anlagedatum, kund_deleditor, kund_deldat, 
  kund_praemie, kund_praedat, kund_konzernnr, kund_dat_erstkauf, 
  kund_total_menge, kund_total_umsatz, kund_ust_ident, kund_no_mailing, 
  kund_key_fili)
 VALUES (@KundMandant, @KundKeyKund, @KundSpr, @KundKund, 
  {0}, {1}, @KundLimit, @KundGeb, 
  @KundKunkarte, @KundZahlungsart, {2}, @KundRabattsatz, 
  @KundRabatt, @KundVerbundnr, @KundEditor, @KundEditdat, 
  @KundEigenschaft1, @KundEigenschaft2, @KundEigenschaft3, @KundEigenschaft4, 
  @KundEigenschaft5, @KundAnlagedatum, @KundDeleditor, @KundDeldat, 
  @KundPraemie, @KundPraedat, @KundKonzernnr, @KundDatErstkauf, 
  @KundTotalMenge, @KundTotalUmsatz, {3}, @KundNoMailing, 
  @KundKeyFili)", parameterKundKurz, parameterKundMemo, parameterKundKundenkarte, parameterKundUstIdent);
        }

        /// <summary>
        /// Gibt den SQL Update Statement für die Datenbanktabelle zurück.
        /// </summary>
        protected string _DefiniereSqlUpdateStatement(string parameterKundKurz, string parameterKundMemo, string parameterKundKundenkarte, string parameterKundUstIdent)
        {
            // Both key columns appear only in the WHERE clause, so an update never changes the
            // mandant or the customer key. An element whose key matches no row updates nothing.
            return string.Format(
                                                    @" 
UPDATE kund
    SET kund_spr = @KundSpr,
        kund_kund = @KundKund,
        kund_kurz = {0},
        kund_memo = {1},
        kund_limit = @KundLimit,
        kund_geb = @KundGeb,
        kund_kunkarte = @KundKunkarte,
        kund_zahlungsart = @KundZahlungsart,
        kund_kundenkarte = {2},
        kund_rabattsatz = @KundRabattsatz,
        kund_rabatt = @KundRabatt,
        kund_verbundnr = @KundVerbundnr,
        kund_editor = @KundEditor,
        kund_editdat = @KundEditdat,
        kund_eigenschaft1 = @KundEigenschaft1,
        kund_eigenschaft2 = @KundEigenschaft2,
        kund_eigenschaft3 = @KundEigenschaft3,
        kund_eigenschaft4 = @KundEigenschaft4,
        kund_eigenschaft5 = @KundEigenschaft5,
        kund_anlagedatum = @KundAnlagedatum,
        kund_deleditor = @KundDeleditor,
        kund_deldat = @KundDeldat,
        kund_praemie = @KundPraemie,
        kund_praedat = @KundPraedat,
        kund_konzernnr = @KundKonzernnr,
        kund_dat_erstkauf = @KundDatErstkauf,
        kund_total_menge = @KundTotalMenge,
        kund_total_umsatz = @KundTotalUmsatz,
        kund_ust_ident = {3},
        kund_no_mailing = @KundNoMailing,
        kund_key_fili = @KundKeyFili
 WHERE kund_mandant = @KundMandant
   AND kund_key_kund = @KundKeyKund",
                                        parameterKundKurz, parameterKundMemo, parameterKundKundenkarte, parameterKundUstIdent);
        }

        /// <summary>
        /// Gibt den SQL Select für eine Zeile in der Datenbanktabelle zurück.
        /// </summary>
        protected string _DefiniereSqlSelectEinenStatement(string kundKurz, string kundMemo, string kundKundenkarte, string kundUstIdent)
        {
            // Uses the same column list and aliases as the select-all template, so both feed the
            // same reader. It is filtered by @KundMandant and @KundKeyKund instead of a where
            // marker.
            return string.Format(@"
SELECT kund_mandant,
       kund_key_kund,
       kund_spr,
       kund_kund,
       {0} AS kund_kurz,
       {1} AS kund_memo,
       kund_limit,
       kund_geb,
       kund_kunkarte,
       kund_zahlungsart,
       {2} AS kund_kundenkarte,
       kund_rabattsatz,
       kund_rabatt,
       kund_verbundnr,
       kund_editor,
       kund_editdat,
       kund_eigenschaft1,
       kund_eigenschaft2,
       kund_eigenschaft3,
       kund_eigenschaft4,
       kund_eigenschaft5,
       kund_anlagedatum,
       kund_deleditor,
       kund_deldat,
       kund_praemie,
       kund_praedat,
       kund_konzernnr,
       kund_dat_Erstkauf,
       kund_total_menge,
       kund_total_umsatz,
       {3} AS kund_ust_ident,
       kund_no_mailing,
       kund_key_fili,
       kund_ist_mitarbeiter,
       kund_gwv_aktiv 
  FROM kund
 WHERE kund_mandant = @KundMandant
   AND kund_key_kund = @KundKeyKund", kundKurz, kundMemo, kundKundenkarte, kundUstIdent);
        }

        /// <summary> 
        /// gibt den noch offenen Betrag der GWV für die Kundin / den Kunde zurück.
        /// </summary>
        public decimal ErmittleNochOffenenGwvWertFuer(ServerParameter serverParameter, int keyKund)
        {
            // The mandant comes from the server parameters and is bound as @Mandant, not
            // @KundMandant, matching the names used in the GWV query.
            IDataParameter[] parameter =
                                        {
                                            Abfragen.ErzeugeParameter("@Mandant", serverParameter.Mandant),
                                            Abfragen.ErzeugeParameter("@KundKeyKund", keyKund)
                                        };
            // Runs the query as plain text and reads back a single value.
            object ergebnis = Abfragen.ErmittleWertAusStatement(serverParameter,
                                                                _SqlSelectNochOffenenGwvBetrag,
                                                                parameter, CommandType.Text);
            decimal nochOffenerBetrag;
            // A null result and a value whose text does not parse as a decimal both become 0, so a
            // caller cannot tell a missing row from a remaining amount of zero. ToString and
            // TryParse both use the current culture here, so a decimal round-trips consistently.
            if (ergebnis == null || !decimal.TryParse(ergebnis.ToString(), out nochOffenerBetrag))
            {
                return 0;
            }

            // A negative value passes through unchanged when the year's kgwv_wert exceeds
            // mans_gwv_betrag; for example, 500 minus 620 returns -120.
            return nochOffenerBetrag;
        }

        /// <summary>
        /// Prüft, das Schlüsselfelder des Datenelements korrekt gefüllt sind.
        /// </summary>
        /// <param name="element"></param>
        protected override void _PruefeSchluesselFelder(KundKasse element)
        {
            // Only the mandant is checked, and zero or a negative value rejects the element;
            // kund_key_kund is not checked here.
            if (element.kund_mandant <= 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// erzeugt aus dem DataReader-Datensatz ein KundKasse-Objekt
        /// </summary>
        public override KundKasse ErzeugeDatenObjektAus(IDataRecord datensatz)
        {
            // Builds the element column by column. The type argument of each read decides whether
            // the field is nullable; for example, kund_limit and kund_geb are read as nullable,
            // while kund_editor and kund_editdat are not.
            KundKasse element = new KundKasse();

            element.kund_mandant = _ErmittleWert<int>(datensatz, "kund_mandant");
            element.kund_key_kund = _ErmittleWert<int>(datensatz, "kund_key_kund");
            element.kund_spr = _ErmittleWert<string>(datensatz, "kund_spr");
            element.kund_kund = _ErmittleWert<decimal>(datensatz, "kund_kund");
            // Read through the constant kund_kurz, which equals the alias set in both selects, so
            // the same lookup also finds the decrypted CAST expression of the encrypted mapper.
            element.kund_kurz = _ErmittleWert<string>(datensatz, _PlatzhalterKundKurz);
            // Found by its alias name in the same way, whether the select returned the raw column
            // or a decrypted expression.
            element.kund_memo = _ErmittleWert<string>(datensatz, _PlatzhalterKundMemo);
            element.kund_limit = _ErmittleWert<decimal?>(datensatz, "kund_limit");
            element.kund_geb = _ErmittleWert<DateTime?>(datensatz, "kund_geb");
            // kund_kunkarte is a bool flag and is separate from the kund_kundenkarte text read
            // below.
            element.kund_kunkarte = _ErmittleWert<bool>(datensatz, "kund_kunkarte");
            element.kund_zahlungsart = _ErmittleWert<int?>(datensatz, "kund_zahlungsart");
            // Read by its alias, which both selects give to the substituted expression.
            element.kund_kundenkarte = _ErmittleWert<string>(datensatz, _PlatzhalterKundKundenkarte);
            element.kund_rabattsatz = _ErmittleWert<decimal?>(datensatz, "kund_rabattsatz");
            element.kund_rabatt = _ErmittleWert<decimal?>(datensatz, "kund_rabatt");
            element.kund_verbundnr = _ErmittleWert<string>(datensatz, "kund_verbundnr");
            element.kund_editor = _ErmittleWert<int>(datensatz, "kund_editor");
            element.kund_editdat = _ErmittleWert<DateTime>(datensatz, "kund_editdat");
            element.kund_eigenschaft1 = _ErmittleWert<decimal?>(datensatz, "kund_eigenschaft1");
            element.kund_eigenschaft2 = _ErmittleWert<decimal?>(datensatz, "kund_eigenschaft2");
            element.kund_eigenschaft3 = _ErmittleWert<decimal?>(datensatz, "kund_eigenschaft3");
            element.kund_eigenschaft4 = _ErmittleWert<decimal?>(datensatz, "kund_eigenschaft4");
            element.kund_eigenschaft5 = _ErmittleWert<decimal?>(datensatz, "kund_eigenschaft5");
            // Read as a non-nullable DateTime, unlike most other date columns here.
            element.kund_anlagedatum = _ErmittleWert<DateTime>(datensatz, "kund_anlagedatum");
            element.kund_deleditor = _ErmittleWert<int?>(datensatz, "kund_deleditor");
            element.kund_deldat = _ErmittleWert<DateTime?>(datensatz, "kund_deldat");
            element.kund_praemie = _ErmittleWert<string>(datensatz, "kund_praemie");
            element.kund_praedat = _ErmittleWert<DateTime?>(datensatz, "kund_praedat");
            element.kund_konzernnr = _ErmittleWert<decimal?>(datensatz, "kund_konzernnr");
            element.kund_dat_erstkauf = _ErmittleWert<DateTime?>(datensatz, "kund_dat_erstkauf");
            // kund_total_menge is read as a non-nullable int, while kund_total_umsatz is read as a
            // nullable decimal.
            element.kund_total_menge = _ErmittleWert<int>(datensatz, "kund_total_menge");
            element.kund_total_umsatz = _ErmittleWert<decimal?>(datensatz, "kund_total_umsatz");
            // Read by the alias kund_ust_ident set with AS in the selects, not by the stored
            // column name kund_USt_Ident held in _PlatzhalterKundUstIdent.
            element.kund_ust_ident = _ErmittleWert<string>(datensatz, "kund_ust_ident");
            element.kund_no_mailing = _ErmittleWert<bool>(datensatz, "kund_no_mailing");
            element.kund_key_fili = _ErmittleWert<int>(datensatz, "kund_key_fili");

            // Marks a freshly loaded element as unchanged, so it starts out matching its database
            // row.
            element.Status = GlobaleDefinitionen.ElementStatus.Unveraendert;

            // Two columns in the selects, kund_ist_mitarbeiter and kund_gwv_aktiv, are not copied
            // onto the element by this method.
            return element;
        }

        /// <summary>
        /// erstellt die Parameter-Liste für die Änderung oder das Speichern.
        /// </summary>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(KundKasse element)
        {
            // One list serves both insert and update, and every name must equal an @ name in those
            // texts. The four substituted columns use the constants, so their names match the
            // templates. The encrypted mapper builds its own list with the same names and adds
            // string types and lengths that fit its CAST widths.
            return new IDataParameter[]
                {
                    Abfragen.ErzeugeParameter("@KundMandant", element.kund_mandant),
                    Abfragen.ErzeugeParameter("@KundKeyKund", element.kund_key_kund),
                    Abfragen.ErzeugeParameter("@KundSpr", element.kund_spr),
                    Abfragen.ErzeugeParameter("@KundKund", element.kund_kund),
                    Abfragen.ErzeugeParameter(_PlatzhalterParameterKundKurz, element.kund_kurz),
                    Abfragen.ErzeugeParameter(_PlatzhalterParameterKundMemo, element.kund_memo),
                    Abfragen.ErzeugeParameter("@KundLimit", element.kund_limit),
                    Abfragen.ErzeugeParameter("@KundGeb", element.kund_geb),
                    Abfragen.ErzeugeParameter("@KundKunkarte", element.kund_kunkarte),
                    Abfragen.ErzeugeParameter("@KundZahlungsart", element.kund_zahlungsart),
                    Abfragen.ErzeugeParameter(_PlatzhalterParameterKundKundenkarte, element.kund_kundenkarte),
                    Abfragen.ErzeugeParameter("@KundRabattsatz", element.kund_rabattsatz),
                    Abfragen.ErzeugeParameter("@KundRabatt", element.kund_rabatt),
                    Abfragen.ErzeugeParameter("@KundVerbundnr", element.kund_verbundnr),
                    Abfragen.ErzeugeParameter("@KundEditor", element.kund_editor),
                    Abfragen.ErzeugeParameter("@KundEditdat", element.kund_editdat),
                    Abfragen.ErzeugeParameter("@KundEigenschaft1", element.kund_eigenschaft1),
                    Abfragen.ErzeugeParameter("@KundEigenschaft2", element.kund_eigenschaft2),
                    Abfragen.ErzeugeParameter("@KundEigenschaft3", element.kund_eigenschaft3),
                    Abfragen.ErzeugeParameter("@KundEigenschaft4", element.kund_eigenschaft4),
                    Abfragen.ErzeugeParameter("@KundEigenschaft5", element.kund_eigenschaft5),
                    Abfragen.ErzeugeParameter("@KundAnlagedatum", element.kund_anlagedatum),
                    Abfragen.ErzeugeParameter("@KundDeleditor", element.kund_deleditor),
                    Abfragen.ErzeugeParameter("@KundDeldat", element.kund_deldat),
                    Abfragen.ErzeugeParameter("@KundPraemie", element.kund_praemie),
                    Abfragen.ErzeugeParameter("@KundPraedat", element.kund_praedat),
                    Abfragen.ErzeugeParameter("@KundKonzernnr", element.kund_konzernnr),
                    Abfragen.ErzeugeParameter("@KundDatErstkauf", element.kund_dat_erstkauf),
                    Abfragen.ErzeugeParameter("@KundTotalMenge", element.kund_total_menge),
                    Abfragen.ErzeugeParameter("@KundTotalUmsatz", element.kund_total_umsatz),
                    Abfragen.ErzeugeParameter("@KundUStIdent", element.kund_ust_ident),
                    Abfragen.ErzeugeParameter("@KundNoMailing", element.kund_no_mailing),
                    Abfragen.ErzeugeParameter("@KundKeyFili", element.kund_key_fili)
                };
        }

        /// <summary>
        /// erstellt die Parameter-Liste für das Löschen.
        /// </summary>
        protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(KundKasse element)
        {
            // Binds only the two key values that _SqlDelete filters on.
            return new IDataParameter[]
                {
                    Abfragen.ErzeugeParameter("@KundMandant", element.kund_mandant),
                    Abfragen.ErzeugeParameter("@KundKeyKund", element.kund_key_kund)
                };
        }

        /// <summary>
        /// Prüft, ob die KundKasse-Daten soweit gefüllt sind, dass sie in der Datenbank gespeichert werden können.
        /// </summary>
        /// <param name="element">zu prüfendes KundKasse-Objekt</param>
        protected override void _SetzeAktuelleFehlermeldungenFuer(KundKasse element)
        {
            // Each call assigns a fresh result from KundKassePruefung, so messages from an earlier
            // element do not carry over.
            AktuelleFehlermeldungen = new KundKassePruefung().Pruefe(element);
        }
    }
}
