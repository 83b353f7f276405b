/*
 * Maps the kabk table to and from Kabk objects for the DatenMapper base class. Every single-row
 * statement identifies a row by five key columns: kabk_mandant, kabk_key_fili, kabk_kasse,
 * kabk_key_kast and kabk_bonnr. The SQL texts, the two parameter lists and the record reader all
 * use the same column and placeholder names, so a column that is added or renamed must change in
 * all of them together. Unlike the Guts mapper, this class performs no key checks and has no extra
 * update path.
 */
using GlobaleDefinitionen.Kasse;
using System;
using System.Data;

namespace ElvoNex.Datenzugriff.Kasse
{
	public class KabkMapper : DatenMapper<Kabk>, IKabkMapper
	{
		/// <summary>
		/// Both this method and _DefiniereGenerierteSqlStatements assign _SqlSelectAlle, so the
		/// version that is kept depends on which one the base class calls last.
		/// </summary>
		protected override void _DefiniereZusaetzlicheSqlStatements()
		{
			// Unlike many short lists, this one selects every column of kabk.
			this._SqlSelectKurzliste = ""
				+ "SELECT * FROM dbo.kabk"
				+ "";

			// The <<PlatzhalterWhere>> token has to be replaced before this text can run as SQL.
			this._SqlSelectAlle = ""
				+ "\r\n"
				+ "SELECT * FROM dbo.kabk \r\n"
				+ " <<PlatzhalterWhere>>"
				+ "";
		}

		protected override void _DefiniereGenerierteSqlStatements()
		{
			this._SqlSelectAlle = ""
				+ "SELECT * FROM dbo.kabk WHERE kabk_mandant = @Mandant"
				+ "";

			// All five key columns must match, so this returns at most one row if those columns
			// form the table's key.
			this._SqlSelectEinen = ""
				+ "SELECT * FROM kabk WHERE kabk_mandant = @KabkMandant   AND kabk_key_fili = @KabkKeyFili   AND kabk_kasse = @KabkKasse   AND kabk_key_kast = @KabkKeyKast   AND kabk_bonnr = @KabkBonnr"
				+ "";

			this._SqlDelete = ""
				+ "DELETE FROM kabk WHERE kabk_mandant = @KabkMandant   AND kabk_key_fili = @KabkKeyFili   AND kabk_kasse = @KabkKasse   AND kabk_key_kast = @KabkKeyKast   AND kabk_bonnr = @KabkBonnr"
				+ "";

			// Only the non-key columns are in SET, and the key columns appear only in WHERE. If an
			// element's kabk_bonnr changes from 17 to 18, the update looks for the row with bonnr
			// 18 and leaves the row with bonnr 17 unchanged.
			this._SqlUpdate = ""
				+ " UPDATE kabk    SET kabk_bonart = @KabkBonart,        kabk_rechnr = @KabkRechnr,        kabk_key_kund = @KabkKeyKund,        kabk_key_pers = @KabkKeyPers,        kabk_redgru = @KabkRedgru,        kabk_schulungsmodus = @KabkSchulungsmodus,        kabk_positionen = @KabkPositionen,        kabk_bonsumme = @KabkBonsumme,        kabk_offen = @KabkOffen,        kabk_bonendsumme = @KabkBonendsumme,        kabk_bonrabatt = @KabkBonrabatt,        kabk_zahlungspos = @KabkZahlungspos,        kabk_gruppiert = @KabkGruppiert,        kabk_datum = @KabkDatum,        kabk_status = @KabkStatus,        kabk_rabatt_betrag = @KabkRabattBetrag,        kabk_key_fili2 = @KabkKeyFili2,        kabk_bonnr2 = @KabkBonnr2,        kabk_ansart = @KabkAnsart,        kabk_bank = @KabkBank,        kabk_wetter = @KabkWetter,        kabk_memo1 = @KabkMemo1,        kabk_memo2 = @KabkMemo2,        kabk_editor = @KabkEditor,        kabk_editdat = @KabkEditdat,        kabk_key_kdap = @KabkKeyKdap,        kabk_bonendsumme_storno = @KabkBonendsummeStorno,        kabk_rabatt_betrag_storno = @KabkRabattBetragStorno WHERE kabk_mandant = @KabkMandant   AND kabk_key_fili = @KabkKeyFili   AND kabk_kasse = @KabkKasse   AND kabk_key_kast = @KabkKeyKast   AND kabk_bonnr = @KabkBonnr"
				+ "";

			// The 33 placeholders here are filled from _ErstelleParameterListeFuerSpeicherung,
			// which has exactly one entry for each of them.
			this._SqlInsert = ""
				+ "INSERT kabk (kabk_mandant, kabk_key_fili, kabk_kasse, kabk_key_kast,   kabk_bonnr, kabk_bonart, kabk_rechnr, kabk_key_kund,   kabk_key_pers, kabk_redgru, kabk_schulungsmodus, kabk_positionen,   kabk_bonsumme, kabk_offen, kabk_bonendsumme, kabk_bonrabatt,   kabk_zahlungspos, kabk_gruppiert, kabk_datum, kabk_status,   kabk_rabatt_betrag, kabk_key_fili2, kabk_bonnr2, kabk_ansart,   kabk_bank, kabk_wetter, kabk_memo1, kabk_memo2,   kabk_editor, kabk_editdat, kabk_key_kdap, kabk_bonendsumme_storno,   kabk_rabatt_betrag_storno) VALUES (@KabkMandant, @KabkKeyFili, @KabkKasse, @KabkKeyKast,   @KabkBonnr, @KabkBonart, @KabkRechnr, @KabkKeyKund,   @KabkKeyPers, @KabkRedgru, @KabkSchulungsmodus, @KabkPositionen,   @KabkBonsumme, @KabkOffen, @KabkBonendsumme, @KabkBonrabatt,   @KabkZahlungspos, @KabkGruppiert, @KabkDatum, @KabkStatus,   @KabkRabattBetrag, @KabkKeyFili2, @KabkBonnr2, @KabkAnsart,   @KabkBank, @KabkWetter, @KabkMemo1, @KabkMemo2,   @KabkEditor, @KabkEditdat, @KabkKeyKdap, @KabkBonendsummeStorno,   @KabkRabattBetragStorno)"
				+ "";

			// Removes all kabk rows of one Mandant. It uses @Mandant, which neither parameter list
			// in this class provides.
			this._SqlDeleteFuerFilter = ""
				+ "DELETE FROM kabk WHERE kabk_mandant = @Mandant"
				+ "";
		}

		/// <summary>
		/// The body is empty, so any key values, including 0 or negative numbers, pass this check.
		/// </summary>
		protected override void _PruefeSchluesselFelder(Kabk element)
		{

		}

		/// <summary>
		/// The column names and types must match the result of SELECT *. Columns that allow NULL,
		/// such as kabk_key_kund and kabk_offen, are read as nullable types.
		/// </summary>
		public override Kabk ErzeugeDatenObjektAus(IDataRecord datensatz)
		{
			return new Kabk
			{
				kabk_mandant = this._ErmittleWert<int>(datensatz, "kabk_mandant")
, kabk_key_fili = this._ErmittleWert<int>(datensatz, "kabk_key_fili")
, kabk_kasse = this._ErmittleWert<int>(datensatz, "kabk_kasse")
, kabk_key_kast = this._ErmittleWert<int>(datensatz, "kabk_key_kast")
, kabk_bonnr = this._ErmittleWert<int>(datensatz, "kabk_bonnr")
, kabk_bonart = this._ErmittleWert<int>(datensatz, "kabk_bonart")
, kabk_rechnr = this._ErmittleWert<string>(datensatz, "kabk_rechnr")
, kabk_key_kund = this._ErmittleWert<int?>(datensatz, "kabk_key_kund")
, kabk_key_pers = this._ErmittleWert<int>(datensatz, "kabk_key_pers")
, kabk_redgru = this._ErmittleWert<string>(datensatz, "kabk_redgru")
, kabk_schulungsmodus = this._ErmittleWert<bool>(datensatz, "kabk_schulungsmodus")
, kabk_positionen = this._ErmittleWert<int>(datensatz, "kabk_positionen")
, kabk_bonsumme = this._ErmittleWert<decimal>(datensatz, "kabk_bonsumme")
, kabk_offen = this._ErmittleWert<decimal?>(datensatz, "kabk_offen")
, kabk_bonendsumme = this._ErmittleWert<decimal>(datensatz, "kabk_bonendsumme")
, kabk_bonrabatt = this._ErmittleWert<string>(datensatz, "kabk_bonrabatt")
, kabk_zahlungspos = this._ErmittleWert<int?>(datensatz, "kabk_zahlungspos")
, kabk_gruppiert = this._ErmittleWert<int>(datensatz, "kabk_gruppiert")
, kabk_datum = this._ErmittleWert<DateTime>(datensatz, "kabk_datum")
, kabk_status = this._ErmittleWert<int>(datensatz, "kabk_status")
, kabk_rabatt_betrag = this._ErmittleWert<decimal?>(datensatz, "kabk_rabatt_betrag")
, kabk_key_fili2 = this._ErmittleWert<int?>(datensatz, "kabk_key_fili2")
, kabk_bonnr2 = this._ErmittleWert<int?>(datensatz, "kabk_bonnr2")
, kabk_ansart = this._ErmittleWert<int?>(datensatz, "kabk_ansart")
, kabk_bank = this._ErmittleWert<int?>(datensatz, "kabk_bank")
, kabk_wetter = this._ErmittleWert<string>(datensatz, "kabk_wetter")
, kabk_memo1 = this._ErmittleWert<string>(datensatz, "kabk_memo1")
, kabk_memo2 = this._ErmittleWert<string>(datensatz, "kabk_memo2")
, kabk_editor = this._ErmittleWert<int>(datensatz, "kabk_editor")
, kabk_editdat = this._ErmittleWert<DateTime>(datensatz, "kabk_editdat")
, kabk_key_kdap = this._ErmittleWert<int?>(datensatz, "kabk_key_kdap")
, kabk_bonendsumme_storno = this._ErmittleWert<decimal?>(datensatz, "kabk_bonendsumme_storno")
, kabk_rabatt_betrag_storno = this._ErmittleWert<decimal?>(datensatz, "kabk_rabatt_betrag_storno")
, Status = GlobaleDefinitionen.ElementStatus.Unveraendert,			};
		}

		/// <summary>
		/// One set of 33 parameters serves both _SqlInsert and _SqlUpdate, because every column
		/// appears in one or the other of their lists.
		/// </summary>
		protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(Kabk element)
		{
			return new IDataParameter[]
			{
				this.Abfragen.ErzeugeParameter("@KabkMandant", element.kabk_mandant)
, this.Abfragen.ErzeugeParameter("@KabkKeyFili", element.kabk_key_fili)
, this.Abfragen.ErzeugeParameter("@KabkKasse", element.kabk_kasse)
, this.Abfragen.ErzeugeParameter("@KabkKeyKast", element.kabk_key_kast)
, this.Abfragen.ErzeugeParameter("@KabkBonnr", element.kabk_bonnr)
, this.Abfragen.ErzeugeParameter("@KabkBonart", element.kabk_bonart)
, this.Abfragen.ErzeugeParameter("@KabkRechnr", element.kabk_rechnr)
, this.Abfragen.ErzeugeParameter("@KabkKeyKund", element.kabk_key_kund)
, this.Abfragen.ErzeugeParameter("@KabkKeyPers", element.kabk_key_pers)
, this.Abfragen.ErzeugeParameter("@KabkRedgru", element.kabk_redgru)
, this.Abfragen.ErzeugeParameter("@KabkSchulungsmodus", element.kabk_schulungsmodus)
, this.Abfragen.ErzeugeParameter("@KabkPositionen", element.kabk_positionen)
, this.Abfragen.ErzeugeParameter("@KabkBonsumme", element.kabk_bonsumme)
, this.Abfragen.ErzeugeParameter("@KabkOffen", element.kabk_offen)
, this.Abfragen.ErzeugeParameter("@KabkBonendsumme", element.kabk_bonendsumme)
, this.Abfragen.ErzeugeParameter("@KabkBonrabatt", element.kabk_bonrabatt)
, this.Abfragen.ErzeugeParameter("@KabkZahlungspos", element.kabk_zahlungspos)
, this.Abfragen.ErzeugeParameter("@KabkGruppiert", element.kabk_gruppiert)
, this.Abfragen.ErzeugeParameter("@KabkDatum", element.kabk_datum)
, this.Abfragen.ErzeugeParameter("@KabkStatus", element.kabk_status)
, this.Abfragen.ErzeugeParameter("@KabkRabattBetrag", element.kabk_rabatt_betrag)
, this.Abfragen.ErzeugeParameter("@KabkKeyFili2", element.kabk_key_fili2)
, this.Abfragen.ErzeugeParameter("@KabkBonnr2", element.kabk_bonnr2)
, this.Abfragen.ErzeugeParameter("@KabkAnsart", element.kabk_ansart)
, this.Abfragen.ErzeugeParameter("@KabkBank", element.kabk_bank)
, this.Abfragen.ErzeugeParameter("@KabkWetter", element.kabk_wetter)
, this.Abfragen.ErzeugeParameter("@KabkMemo1", element.kabk_memo1)
, this.Abfragen.ErzeugeParameter("@KabkMemo2", element.kabk_memo2)
, this.Abfragen.ErzeugeParameter("@KabkEditor", element.kabk_editor)
, this.Abfragen.ErzeugeParameter("@KabkEditdat", element.kabk_editdat)
, this.Abfragen.ErzeugeParameter("@KabkKeyKdap", element.kabk_key_kdap)
, this.Abfragen.ErzeugeParameter("@KabkBonendsummeStorno", element.kabk_bonendsumme_storno)
, this.Abfragen.ErzeugeParameter("@KabkRabattBetragStorno", element.kabk_rabatt_betrag_storno)
			};
		}

		/// <summary>
		/// These five values are the key that _SqlDelete and _SqlSelectEinen match on. All five
		/// must be set correctly, or the statement finds no row.
		/// </summary>
		protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(Kabk element)
		{
			return new IDataParameter[]
			{
				this.Abfragen.ErzeugeParameter("@KabkMandant", element.kabk_mandant)
, this.Abfragen.ErzeugeParameter("@KabkKeyFili", element.kabk_key_fili)
, this.Abfragen.ErzeugeParameter("@KabkKasse", element.kabk_kasse)
, this.Abfragen.ErzeugeParameter("@KabkKeyKast", element.kabk_key_kast)
, this.Abfragen.ErzeugeParameter("@KabkBonnr", element.kabk_bonnr)
			};
		}

		/// <summary>
		/// Replaces AktuelleFehlermeldungen on every call with the result of a new KabkPruefung.
		/// </summary>
		protected override void _SetzeAktuelleFehlermeldungenFuer(Kabk element)
		{
			this.AktuelleFehlermeldungen = new KabkPruefung().Pruefe(element);
		}



	}
}
