/*
 * Maps rows of the kabp table to Kabp objects and back on behalf of the DatenMapper base class.
 * Two overrides supply the SQL texts. ErzeugeDatenObjektAus turns each read record into a Kabp
 * marked as unchanged. Two parameter builders fill the save and delete statements with @-named
 * values taken from the element. A single row is addressed by the five columns key_fili, kasse,
 * key_kast, bonnr and bonpos, while the filtered list and the bulk delete work on kabp_mandant;
 * validation messages for an element come from KabpPruefung.
 */
namespace ElvoNex.Datenzugriff.Kasse
{
    using System;
    using System.Data;

    using Datenbankabstraktion;
    using GlobaleDefinitionen;
    using GlobaleDefinitionen.Kasse;

    /// <summary>Datenzugriff für kabp ((verwendet nur intern)).</summary>
    public class KabpMapper : DatenMapper<Kabp>, IKabpMapper
    {
        /// <summary>Zusätzliche Statements definieren.</summary>
        protected override void _DefiniereZusaetzlicheSqlStatements()
        {
    		// The short list reads every column of every row with no filter and no ORDER BY, so
    		// its row order is whatever the database returns and can differ between calls.
    		this._SqlSelectKurzliste = @"SELECT * FROM dbo.kabp";
            // <<PlatzhalterWhere>> is a text marker and not valid SQL as it stands, so it has to
            // be swapped for a WHERE clause or an empty string before the statement is executed.
            // The ORDER BY follows the row key with mandant in front, so the positions of one bon
            // come back together in ascending bonpos, e.g. bon 1042 positions 1, 2, 3 before bon
            // 1043 position 1. _DefiniereGenerierteSqlStatements also assigns _SqlSelectAlle, so
            // the text actually used depends on which of the two methods the base class runs last.
            this._SqlSelectAlle = @"
SELECT * FROM dbo.kabp 
 <<PlatzhalterWhere>> 
 ORDER BY kabp_mandant, kabp_key_fili, kabp_kasse, kabp_key_kast, kabp_bonnr, kabp_bonpos";
		}

		/// <summary>Generierte Statements definieren.</summary>
		protected override void _DefiniereGenerierteSqlStatements()
		{
			// This text filters by mandant through @Mandant alone and has no ORDER BY, so bon and
			// position order is guaranteed only by the text assigned in
			// _DefiniereZusaetzlicheSqlStatements.
			this._SqlSelectAlle = @"SELECT * FROM dbo.kabp WHERE kabp_mandant = @Mandant";
			// A row is matched by key_fili, kasse, key_kast, bonnr and bonpos; kabp_mandant is not
			// part of the match, so rows with the same five values under two mandants would both
			// be returned by this select.
			this._SqlSelectEinen = @"SELECT * FROM kabp WHERE kabp_key_fili = @KabpKeyFili   AND kabp_kasse = @KabpKasse   AND kabp_key_kast = @KabpKeyKast   AND kabp_bonnr = @KabpBonnr   AND kabp_bonpos = @KabpBonpos";
			// Deletes by the same five columns as the single select; their values come from
			// _ErstelleParameterListeFuerLoeschung, and the parameter names there must match these
			// placeholders exactly or the statement cannot bind them.
			this._SqlDelete = @"DELETE FROM kabp WHERE kabp_key_fili = @KabpKeyFili   AND kabp_kasse = @KabpKasse   AND kabp_key_kast = @KabpKeyKast   AND kabp_bonnr = @KabpBonnr   AND kabp_bonpos = @KabpBonpos";
            // The five key columns appear only in the WHERE clause and never in SET, so an update
            // cannot move a position to another branch, register, bon or position number; such a
            // change needs a delete and an insert instead. kabp_mandant is in SET, so an update
            // does rewrite it. If no row has the five key values, the statement changes nothing
            // and does not raise an error. For example, an element with bonnr 1042 and bonpos 2
            // overwrites only that one position of bon 1042.
            this._SqlUpdate = @" UPDATE kabp    SET kabp_mandant = @KabpMandant,        kabp_key_pers = @KabpKeyPers,        kabp_bezeichnung = @KabpBezeichnung,        kabp_posart = @KabpPosart,        kabp_warengrp = @KabpWarengrp,        kabp_anr = @KabpAnr,        kabp_erf_mand = @KabpErfMand,        kabp_key_agru = @KabpKeyAgru,        kabp_key_aaus = @KabpKeyAaus,        kabp_pos_ref = @KabpPosRef,        kabp_groesse = @KabpGroesse,        kabp_menge = @KabpMenge,        kabp_vk_soll = @KabpVkSoll,        kabp_vk_akt = @KabpVkAkt,        kabp_rabatt = @KabpRabatt,        kabp_mwst = @KabpMwst,        kabp_gesamt = @KabpGesamt,        kabp_redgru = @KabpRedgru,        kabp_reklgru = @KabpReklgru,        kabp_set = @KabpSet,        kabp_eingabe = @KabpEingabe,        kabp_status = @KabpStatus,        kabp_fehler = @KabpFehler,        kabp_rabatt_betrag = @KabpRabattBetrag,        kabp_mwst_betrag = @KabpMwstBetrag,        kabp_datumbis = @KabpDatumbis,        kabp_memo1 = @KabpMemo1,        kabp_memo2 = @KabpMemo2,        kabp_editor = @KabpEditor,        kabp_editdat = @KabpEditdat,        kabp_vkakt_hauswaer = @KabpVkaktHauswaer,        kabp_vksoll_hauswaer = @KabpVksollHauswaer,        kabp_awal_key_fili = @KabpAwalKeyFili,        kabp_awal_kasse = @KabpAwalKasse,        kabp_awal_key_kast = @KabpAwalKeyKast,        kabp_awal_bonnr = @KabpAwalBonnr,        kabp_awal_bonpos = @KabpAwalBonpos,        kabp_agru_prwert = @KabpAgruPrwert,        kabp_agru_prae = @KabpAgruPrae,        kabp_vk_ist = @KabpVkIst,        kabp_vkist_hauswaer = @KabpVkistHauswaer,        kabp_rundung = @KabpRundung,        kabp_rundung_mwst = @KabpRundungMwst,        kabp_vkist_gesamt = @KabpVkistGesamt,        kabp_mwst_gesamt = @KabpMwstGesamt,        kabp_vk_vksoll = @KabpVkVksoll,        kabp_direktbuchung = @KabpDirektbuchung,        kabp_zugabe = @KabpZugabe,        kabp_tbst_was = @KabpTbstWas,        kabp_tbst_wo = @KabpTbstWo,        kabp_hat_ersatz = @KabpHatErsatz,        kabp_retourennummer = @KabpRetourennummer,        kabp_lagerretoure = @KabpLagerretoure,        kabp_gwv = @KabpGwv,        kabp_mwst_typ = @KabpMwstTyp,        kabp_basispreis = @KabpBasispreis WHERE kabp_key_fili = @KabpKeyFili   AND kabp_kasse = @KabpKasse   AND kabp_key_kast = @KabpKeyKast   AND kabp_bonnr = @KabpBonnr   AND kabp_bonpos = @KabpBonpos";
            // Column names and VALUES placeholders pair up by position. A new column therefore has
            // to go in at the same place in both lists, into the update SET, into
            // _ErstelleParameterListeFuerSpeicherung and into ErzeugeDatenObjektAus. A shift in
            // one list stores values in the neighbouring column, or the statement fails to bind a
            // placeholder that has no matching parameter.
            this._SqlInsert = @"INSERT kabp (kabp_mandant, kabp_key_fili, kabp_kasse, kabp_key_kast,   kabp_bonnr, kabp_bonpos, kabp_key_pers, kabp_bezeichnung,   kabp_posart, kabp_warengrp, kabp_anr, kabp_erf_mand,   kabp_key_agru, kabp_key_aaus, kabp_pos_ref, kabp_groesse,   kabp_menge, kabp_vk_soll, kabp_vk_akt, kabp_rabatt,   kabp_mwst, kabp_gesamt, kabp_redgru, kabp_reklgru,   kabp_set, kabp_eingabe, kabp_status, kabp_fehler,   kabp_rabatt_betrag, kabp_mwst_betrag, kabp_datumbis, kabp_memo1,   kabp_memo2, kabp_editor, kabp_editdat, kabp_vkakt_hauswaer,   kabp_vksoll_hauswaer, kabp_awal_key_fili, kabp_awal_kasse, kabp_awal_key_kast,   kabp_awal_bonnr, kabp_awal_bonpos, kabp_agru_prwert, kabp_agru_prae,   kabp_vk_ist, kabp_vkist_hauswaer, kabp_rundung, kabp_rundung_mwst,   kabp_vkist_gesamt, kabp_mwst_gesamt, kabp_vk_vksoll, kabp_direktbuchung,   kabp_zugabe, kabp_tbst_was, kabp_tbst_wo, kabp_hat_ersatz,   kabp_retourennummer, kabp_lagerretoure, kabp_gwv, kabp_mwst_typ, kabp_basispreis) VALUES (@KabpMandant, @KabpKeyFili, @KabpKasse, @KabpKeyKast,   @KabpBonnr, @KabpBonpos, @KabpKeyPers, @KabpBezeichnung,   @KabpPosart, @KabpWarengrp, @KabpAnr, @KabpErfMand,   @KabpKeyAgru, @KabpKeyAaus, @KabpPosRef, @KabpGroesse,   @KabpMenge, @KabpVkSoll, @KabpVkAkt, @KabpRabatt,   @KabpMwst, @KabpGesamt, @KabpRedgru, @KabpReklgru,   @KabpSet, @KabpEingabe, @KabpStatus, @KabpFehler,   @KabpRabattBetrag, @KabpMwstBetrag, @KabpDatumbis, @KabpMemo1,   @KabpMemo2, @KabpEditor, @KabpEditdat, @KabpVkaktHauswaer,   @KabpVksollHauswaer, @KabpAwalKeyFili, @KabpAwalKasse, @KabpAwalKeyKast,   @KabpAwalBonnr, @KabpAwalBonpos, @KabpAgruPrwert, @KabpAgruPrae,   @KabpVkIst, @KabpVkistHauswaer, @KabpRundung, @KabpRundungMwst,   @KabpVkistGesamt, @KabpMwstGesamt, @KabpVkVksoll, @KabpDirektbuchung,   @KabpZugabe, @KabpTbstWas, @KabpTbstWo, @KabpHatErsatz,   @KabpRetourennummer, @KabpLagerretoure,  @KabpGwv, @KabpMwstTyp, @KabpBasispreis)";
			// Removes every position of one mandant in one statement, across all branches,
			// registers and bons; it binds @Mandant, a different name from the @KabpMandant used
			// by the save parameters.
			this._SqlDeleteFuerFilter = @"DELETE FROM kabp WHERE kabp_mandant = @Mandant";}

		/// <summary>Prüft, ob alle Schlüsselfelder vorbelegt sind.</summary>
		protected override void _PruefeSchluesselFelder(Kabp element)
		{
		}

		/// <summary>Erzeugt ein neues Datenobjekt.</summary>
        public override Kabp ErzeugeDatenObjektAus(IDataRecord datensatz)
        {
            // Each field is read by column name with _ErmittleWert, and each type argument matches
            // the type of the Kabp field it fills: nullable arguments such as int?, decimal?,
            // DateTime? or bool? for fields that may stay empty, plain int, bool, byte, short or
            // decimal otherwise. A type change on a Kabp field therefore needs the same change
            // here, and a renamed column must be renamed in this string as well. Status is set to
            // Unveraendert so that an object fresh from the database starts out marked as
            // unchanged.
            Kabp Erg = new Kabp
            {
                kabp_mandant = this._ErmittleWert<int>(datensatz, "kabp_mandant"),
                kabp_key_fili = this._ErmittleWert<int>(datensatz, "kabp_key_fili"),
                kabp_kasse = this._ErmittleWert<int>(datensatz, "kabp_kasse"),
                kabp_key_kast = this._ErmittleWert<int>(datensatz, "kabp_key_kast"),
                kabp_bonnr = this._ErmittleWert<int>(datensatz, "kabp_bonnr"),
                kabp_bonpos = this._ErmittleWert<int>(datensatz, "kabp_bonpos"),
                kabp_key_pers = this._ErmittleWert<int>(datensatz, "kabp_key_pers"),
                kabp_bezeichnung = this._ErmittleWert<string>(datensatz, "kabp_bezeichnung"),
                kabp_posart = this._ErmittleWert<int>(datensatz, "kabp_posart"),
                kabp_warengrp = this._ErmittleWert<string>(datensatz, "kabp_warengrp"),
                kabp_anr = this._ErmittleWert<string>(datensatz, "kabp_anr"),
                kabp_erf_mand = this._ErmittleWert<int?>(datensatz, "kabp_erf_mand"),
                kabp_key_agru = this._ErmittleWert<int?>(datensatz, "kabp_key_agru"),
                kabp_key_aaus = this._ErmittleWert<int?>(datensatz, "kabp_key_aaus"),
                kabp_pos_ref = this._ErmittleWert<int?>(datensatz, "kabp_pos_ref"),
                kabp_groesse = this._ErmittleWert<string>(datensatz, "kabp_groesse"),
                kabp_menge = this._ErmittleWert<int?>(datensatz, "kabp_menge"),
                kabp_vk_soll = this._ErmittleWert<decimal?>(datensatz, "kabp_vk_soll"),
                kabp_vk_akt = this._ErmittleWert<decimal?>(datensatz, "kabp_vk_akt"),
                kabp_rabatt = this._ErmittleWert<string>(datensatz, "kabp_rabatt"),
                kabp_mwst = this._ErmittleWert<decimal?>(datensatz, "kabp_mwst"),
                kabp_gesamt = this._ErmittleWert<decimal?>(datensatz, "kabp_gesamt"),
                kabp_redgru = this._ErmittleWert<string>(datensatz, "kabp_redgru"),
                kabp_reklgru = this._ErmittleWert<string>(datensatz, "kabp_reklgru"),
                kabp_set = this._ErmittleWert<bool>(datensatz, "kabp_set"),
                kabp_eingabe = this._ErmittleWert<string>(datensatz, "kabp_eingabe"),
                kabp_status = this._ErmittleWert<int>(datensatz, "kabp_status"),
                kabp_fehler = this._ErmittleWert<int?>(datensatz, "kabp_fehler"),
                kabp_rabatt_betrag = this._ErmittleWert<decimal?>(datensatz, "kabp_rabatt_betrag"),
                kabp_mwst_betrag = this._ErmittleWert<decimal?>(datensatz, "kabp_mwst_betrag"),
                kabp_datumbis = this._ErmittleWert<DateTime?>(datensatz, "kabp_datumbis"),
                kabp_memo1 = this._ErmittleWert<string>(datensatz, "kabp_memo1"),
                kabp_memo2 = this._ErmittleWert<string>(datensatz, "kabp_memo2"),
                kabp_editor = this._ErmittleWert<int>(datensatz, "kabp_editor"),
                kabp_editdat = this._ErmittleWert<DateTime>(datensatz, "kabp_editdat"),
                kabp_vkakt_hauswaer = this._ErmittleWert<decimal?>(datensatz, "kabp_vkakt_hauswaer"),
                kabp_vksoll_hauswaer = this._ErmittleWert<decimal?>(datensatz, "kabp_vksoll_hauswaer"),
                kabp_awal_key_fili = this._ErmittleWert<int?>(datensatz, "kabp_awal_key_fili"),
                kabp_awal_kasse = this._ErmittleWert<int?>(datensatz, "kabp_awal_kasse"),
                kabp_awal_key_kast = this._ErmittleWert<int?>(datensatz, "kabp_awal_key_kast"),
                kabp_awal_bonnr = this._ErmittleWert<int?>(datensatz, "kabp_awal_bonnr"),
                kabp_awal_bonpos = this._ErmittleWert<int?>(datensatz, "kabp_awal_bonpos"),
                kabp_agru_prwert = this._ErmittleWert<decimal?>(datensatz, "kabp_agru_prwert"),
                kabp_agru_prae = this._ErmittleWert<string>(datensatz, "kabp_agru_prae"),
                kabp_vk_ist = this._ErmittleWert<decimal>(datensatz, "kabp_vk_ist"),
                kabp_vkist_hauswaer = this._ErmittleWert<decimal>(datensatz, "kabp_vkist_hauswaer"),
                kabp_rundung = this._ErmittleWert<decimal>(datensatz, "kabp_rundung"),
                kabp_rundung_mwst = this._ErmittleWert<decimal>(datensatz, "kabp_rundung_mwst"),
                kabp_vkist_gesamt = this._ErmittleWert<decimal>(datensatz, "kabp_vkist_gesamt"),
                kabp_mwst_gesamt = this._ErmittleWert<decimal>(datensatz, "kabp_mwst_gesamt"),
                kabp_vk_vksoll = this._ErmittleWert<decimal>(datensatz, "kabp_vk_vksoll"),
                kabp_direktbuchung = this._ErmittleWert<bool>(datensatz, "kabp_direktbuchung"),
                kabp_zugabe = this._ErmittleWert<byte>(datensatz, "kabp_zugabe"),
                kabp_tbst_was = this._ErmittleWert<int?>(datensatz, "kabp_tbst_was"),
                kabp_tbst_wo = this._ErmittleWert<int?>(datensatz, "kabp_tbst_wo"),
                kabp_hat_ersatz = this._ErmittleWert<bool?>(datensatz, "kabp_hat_ersatz"),
                kabp_retourennummer = this._ErmittleWert<string>(datensatz, "kabp_retourennummer"),
                kabp_lagerretoure = this._ErmittleWert<bool>(datensatz, "kabp_lagerretoure"),
                kabp_gwv = this._ErmittleWert<bool>(datensatz, "kabp_gwv"),
                kabp_mwst_typ = this._ErmittleWert<short>(datensatz, "kabp_mwst_typ"),
                kabp_basispreis = this._ErmittleWert<decimal>(datensatz, "kabp_basispreis"),
                Status = ElementStatus.Unveraendert
            };

            // Erg is returned as built and the mapper keeps no reference to it. Every field is
            // filled from the record alone, and no other table or earlier object is consulted.
            return Erg;
        }

        /// <summary>Erstellt eine Parameterliste für die Speicherung eines Elements.</summary>
        protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(Kabp element)
        {
            // One list serves both the insert and the update statement, so every placeholder
            // either of them uses must appear here, spelled exactly the same.
            return new IDataParameter[]
                          {
this.Abfragen.ErzeugeParameter("@KabpMandant", element.kabp_mandant),
this.Abfragen.ErzeugeParameter("@KabpKeyFili", element.kabp_key_fili),
this.Abfragen.ErzeugeParameter("@KabpKasse", element.kabp_kasse),
this.Abfragen.ErzeugeParameter("@KabpKeyKast", element.kabp_key_kast),
this.Abfragen.ErzeugeParameter("@KabpBonnr", element.kabp_bonnr),
this.Abfragen.ErzeugeParameter("@KabpBonpos", element.kabp_bonpos),
this.Abfragen.ErzeugeParameter("@KabpKeyPers", element.kabp_key_pers),
this.Abfragen.ErzeugeParameter("@KabpBezeichnung", element.kabp_bezeichnung),
this.Abfragen.ErzeugeParameter("@KabpPosart", element.kabp_posart),
this.Abfragen.ErzeugeParameter("@KabpWarengrp", element.kabp_warengrp),
this.Abfragen.ErzeugeParameter("@KabpAnr", element.kabp_anr),
this.Abfragen.ErzeugeParameter("@KabpErfMand", element.kabp_erf_mand),
this.Abfragen.ErzeugeParameter("@KabpKeyAgru", element.kabp_key_agru),
this.Abfragen.ErzeugeParameter("@KabpKeyAaus", element.kabp_key_aaus),
this.Abfragen.ErzeugeParameter("@KabpPosRef", element.kabp_pos_ref),
this.Abfragen.ErzeugeParameter("@KabpGroesse", element.kabp_groesse),
this.Abfragen.ErzeugeParameter("@KabpMenge", element.kabp_menge),
this.Abfragen.ErzeugeParameter("@KabpVkSoll", element.kabp_vk_soll),
this.Abfragen.ErzeugeParameter("@KabpVkAkt", element.kabp_vk_akt),
this.Abfragen.ErzeugeParameter("@KabpRabatt", element.kabp_rabatt),
this.Abfragen.ErzeugeParameter("@KabpMwst", element.kabp_mwst),
this.Abfragen.ErzeugeParameter("@KabpGesamt", element.kabp_gesamt),
this.Abfragen.ErzeugeParameter("@KabpRedgru", element.kabp_redgru),
this.Abfragen.ErzeugeParameter("@KabpReklgru", element.kabp_reklgru),
this.Abfragen.ErzeugeParameter("@KabpSet", element.kabp_set),
this.Abfragen.ErzeugeParameter("@KabpEingabe", element.kabp_eingabe),
this.Abfragen.ErzeugeParameter("@KabpStatus", element.kabp_status),
this.Abfragen.ErzeugeParameter("@KabpFehler", element.kabp_fehler),
this.Abfragen.ErzeugeParameter("@KabpRabattBetrag", element.kabp_rabatt_betrag),
this.Abfragen.ErzeugeParameter("@KabpMwstBetrag", element.kabp_mwst_betrag),
this.Abfragen.ErzeugeParameter("@KabpDatumbis", element.kabp_datumbis),
this.Abfragen.ErzeugeParameter("@KabpMemo1", element.kabp_memo1),
this.Abfragen.ErzeugeParameter("@KabpMemo2", element.kabp_memo2),
this.Abfragen.ErzeugeParameter("@KabpEditor", element.kabp_editor),
this.Abfragen.ErzeugeParameter("@KabpEditdat", element.kabp_editdat),
this.Abfragen.ErzeugeParameter("@KabpVkaktHauswaer", element.kabp_vkakt_hauswaer),
this.Abfragen.ErzeugeParameter("@KabpVksollHauswaer", element.kabp_vksoll_hauswaer),
this.Abfragen.ErzeugeParameter("@KabpAwalKeyFili", element.kabp_awal_key_fili),
this.Abfragen.ErzeugeParameter("@KabpAwalKasse", element.kabp_awal_kasse),
this.Abfragen.ErzeugeParameter("@KabpAwalKeyKast", element.kabp_awal_key_kast),
this.Abfragen.ErzeugeParameter("@KabpAwalBonnr", element.kabp_awal_bonnr),
this.Abfragen.ErzeugeParameter("@KabpAwalBonpos", element.kabp_awal_bonpos),
this.Abfragen.ErzeugeParameter("@KabpAgruPrwert", element.kabp_agru_prwert),
this.Abfragen.ErzeugeParameter("@KabpAgruPrae", element.kabp_agru_prae),
this.Abfragen.ErzeugeParameter("@KabpVkIst", element.kabp_vk_ist),
this.Abfragen.ErzeugeParameter("@KabpVkistHauswaer", element.kabp_vkist_hauswaer),
this.Abfragen.ErzeugeParameter("@KabpRundung", element.kabp_rundung),
this.Abfragen.ErzeugeParameter("@KabpRundungMwst", element.kabp_rundung_mwst),
this.Abfragen.ErzeugeParameter("@KabpVkistGesamt", element.kabp_vkist_gesamt),
this.Abfragen.ErzeugeParameter("@KabpMwstGesamt", element.kabp_mwst_gesamt),
this.Abfragen.ErzeugeParameter("@KabpVkVksoll", element.kabp_vk_vksoll),
this.Abfragen.ErzeugeParameter("@KabpDirektbuchung", element.kabp_direktbuchung),
this.Abfragen.ErzeugeParameter("@KabpZugabe", element.kabp_zugabe),
this.Abfragen.ErzeugeParameter("@KabpTbstWas", element.kabp_tbst_was),
this.Abfragen.ErzeugeParameter("@KabpTbstWo", element.kabp_tbst_wo),
this.Abfragen.ErzeugeParameter("@KabpHatErsatz", element.kabp_hat_ersatz),
this.Abfragen.ErzeugeParameter("@KabpRetourennummer", element.kabp_retourennummer),
this.Abfragen.ErzeugeParameter("@KabpLagerretoure", element.kabp_lagerretoure),
this.Abfragen.ErzeugeParameter("@KabpGwv", element.kabp_gwv),
this.Abfragen.ErzeugeParameter("@KabpMwstTyp", element.kabp_mwst_typ),
this.Abfragen.ErzeugeParameter("@KabpBasispreis", element.kabp_basispreis),

                          };}

		/// <summary>Erstellt eine Parameterliste für die Löschung eines Elements.</summary>
		protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(Kabp element)
		{
			// Only the five key values are sent, matching the WHERE clause of _SqlDelete. For
			// example, an element with kabp_key_fili 3, kabp_kasse 1, kabp_key_kast 7, kabp_bonnr
			// 1042 and kabp_bonpos 2 deletes that one position and leaves position 1 of the same
			// bon in place. All other fields of the element, kabp_mandant included, play no part
			// in the delete.
			return new IDataParameter[]
						  {
				this.Abfragen.ErzeugeParameter("@KabpKeyFili", element.kabp_key_fili),
				this.Abfragen.ErzeugeParameter("@KabpKasse", element.kabp_kasse),
				this.Abfragen.ErzeugeParameter("@KabpKeyKast", element.kabp_key_kast),
				this.Abfragen.ErzeugeParameter("@KabpBonnr", element.kabp_bonnr),
				this.Abfragen.ErzeugeParameter("@KabpBonpos", element.kabp_bonpos),

						  };}

		/// <summary>Setzt die aktuelle Fehlermeldung für die angegebene Struktur.</summary>
		protected override void _SetzeAktuelleFehlermeldungenFuer(Kabp element)
		{
			// The messages are replaced, not added to: each call assigns the result of a new
			// KabpPruefung to AktuelleFehlermeldungen, so messages from an element checked earlier
			// do not carry over to this one.
			this.AktuelleFehlermeldungen = new KabpPruefung().Pruefe(element);
		}
    }
}
