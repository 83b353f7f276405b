/*
 * Maps the dbo.guts table to and from Guts objects for the DatenMapper base class. It supplies the
 * SQL texts and the named parameters that fill their @ placeholders, and it turns a data record
 * back into a Guts object. Rows are found either by their key columns guts_key_guts, guts_key_guta
 * and guts_mandant, or by guts_nummer together with guts_key_guta and guts_mandant.
 * SpeichereAktalisierten is the only public path here that uses the number-based update. Each SQL
 * text depends on _ErstelleParameterListeFuerSpeicherung or _ErstelleParameterListeFuerLoeschung
 * having a parameter for every placeholder it contains.
 */
using GlobaleDefinitionen;
using System;
using System.Data;

namespace ElvoNex.Datenzugriff.Kasse
{
	public class GutsMapper : DatenMapper<Guts>, IGutsMapper
	{
		/// <summary>
		/// Holds the UPDATE that finds a row by guts_nummer, guts_key_guta and guts_mandant. It is
		/// set in _DefiniereZusaetzlicheSqlStatements and is read only by SpeichereAktalisierten.
		/// </summary>
		private string _SqlUpdateUeberNr;

		/// <summary>
		/// Both this method and _DefiniereGenerierteSqlStatements assign _SqlSelectAlle, so the
		/// text that is finally used depends on which of the two the base class calls last.
		/// </summary>
		protected override void _DefiniereZusaetzlicheSqlStatements()
		{
			// The <<PlatzhalterWhere>> token stands where a WHERE clause would go, so this text is
			// not valid SQL until that token is replaced.
			this._SqlSelectAlle = ""
				+ "\r\n"
				+ "SELECT * FROM dbo.guts \r\n"
				+ " <<PlatzhalterWhere>>"
				+ "";

			// Returns only the guts_mandant column for each row, not whole records.
			this._SqlSelectKurzliste = ""
				+ "SELECT guts_mandant FROM dbo.guts"
				+ "";

			// Lists all 30 columns, so every one of them needs a matching parameter from
			// _ErstelleParameterListeFuerSpeicherung.
			this._SqlInsert = ""
				+ "INSERT dbo.guts (guts_key_guts, guts_key_guta, guts_mandant, guts_nummer,   guts_key_fili, guts_key_fili_eingeloest, guts_Kasse, guts_kasse_eingeloest,   guts_Status, guts_erzeugt, guts_gueltig_von, guts_gueltig_bis,   guts_verkauft, guts_eingeloest, guts_gesperrt, guts_verkauft_an,   guts_eingeloest_von, guts_Betrag_erstellt, guts_betrag_eingeloest, guts_erzeugt_von,   guts_verkauft_von_pers, guts_eingeloest_von_pers, guts_gesperrt_von, guts_Bemerkung,   guts_fuer_verkauf, guts_editor, guts_Editdat, guts_mwst, guts_startwert, guts_gutscheintyp) VALUES (@GutsKeyGuts, @GutsKeyGuta, @GutsMandant, @GutsNummer,   @GutsKeyFili, @GutsKeyFiliEingeloest, @GutsKasse, @GutsKasseEingeloest,   @GutsStatus, @GutsErzeugt, @GutsGueltigVon, @GutsGueltigBis,   @GutsVerkauft, @GutsEingeloest, @GutsGesperrt, @GutsVerkauftAn,   @GutsEingeloestVon, @GutsBetragErstellt, @GutsBetragEingeloest, @GutsErzeugtVon,   @GutsVerkauftVonPers, @GutsEingeloestVonPers, @GutsGesperrtVon, @GutsBemerkung,   @GutsFuerVerkauf, @GutsEditor, @GutsEditdat, @GutsMwst, @GutsStartwert, @GutsGutscheintyp)"
				+ "";

			// Deletes every voucher row of one Mandant at once. It uses @Mandant, which is not
			// among the parameters this class builds itself.
			this._SqlDeleteFuerFilter = ""
				+ "DELETE FROM dbo.guts WHERE guts_mandant = @Mandant"
				+ "";

			// guts_key_guts is in the SET list, so this update can give an existing row a new key.
			// For example, a row with number "A1", guta 5 and Mandant 2 receives whatever
			// guts_key_guts the element carries.
			this._SqlUpdateUeberNr = ""
				+ " UPDATE dbo.guts    SET guts_key_guts = @GutsKeyGuts,        guts_key_fili = @GutsKeyFili,        guts_key_fili_eingeloest = @GutsKeyFiliEingeloest,        guts_Kasse = @GutsKasse,        guts_kasse_eingeloest = @GutsKasseEingeloest,        guts_Status = @GutsStatus,        guts_erzeugt = @GutsErzeugt,        guts_gueltig_von = @GutsGueltigVon,        guts_gueltig_bis = @GutsGueltigBis,        guts_verkauft = @GutsVerkauft,        guts_eingeloest = @GutsEingeloest,        guts_gesperrt = @GutsGesperrt,        guts_verkauft_an = @GutsVerkauftAn,        guts_eingeloest_von = @GutsEingeloestVon,        guts_Betrag_erstellt = @GutsBetragErstellt,        guts_betrag_eingeloest = @GutsBetragEingeloest,        guts_erzeugt_von = @GutsErzeugtVon,        guts_verkauft_von_pers = @GutsVerkauftVonPers,        guts_eingeloest_von_pers = @GutsEingeloestVonPers,        guts_gesperrt_von = @GutsGesperrtVon,        guts_Bemerkung = @GutsBemerkung,        guts_fuer_verkauf = @GutsFuerVerkauf,        guts_editor = @GutsEditor,        guts_Editdat = @GutsEditdat,        guts_mwst = @GutsMwst,        guts_startwert = @GutsStartwert,        guts_gutscheintyp = @GutsGutscheintyp WHERE guts_nummer = @GutsNummer   AND guts_key_guta = @GutsKeyGuta   AND guts_mandant = @GutsMandant"
				+ "";
		}

		/// <summary>
		/// Stores changes to a voucher that is found by its number rather than by guts_key_guts.
		/// Checking the parameters and the element before anything is written means a bad call
		/// stops before the UPDATE runs.
		/// </summary>
		public void SpeichereAktalisierten(ServerParameter serverParameter, Guts element)
		{
			this._PruefeServerParameter(serverParameter);
			this._Initialisiere();
			base._PruefeElement(element);

			// A Mandant of 0 counts as not set, so the caller's Mandant is used instead. For
			// example, an element with Mandant 0 and a server parameter with Mandant 3 is saved
			// with Mandant 3.
			if (element.Mandant == 0)
			{
				element.Mandant = serverParameter.Mandant;
			}

			// The modification data is refreshed before the parameters are built, so the new
			// values go into the same UPDATE.
			element.AktualisiereZuletztgeaendert(serverParameter);
			base._AktualisiereElement(serverParameter, element, this._SqlUpdateUeberNr);
		}

		/// <summary>
		/// These texts match a row by all three key columns, in the same way as the parameter list
		/// used for deletion.
		/// </summary>
		protected override void _DefiniereGenerierteSqlStatements()
		{
			this._SqlSelectAlle = ""
				+ "SELECT * FROM dbo.guts WHERE guts_mandant = @Mandant"
				+ "";

			this._SqlSelectEinen = ""
				+ "SELECT * FROM dbo.guts WHERE guts_key_guts = @GutsKeyGuts   AND guts_key_guta = @GutsKeyGuta   AND guts_mandant = @GutsMandant"
				+ "";

			this._SqlDelete = ""
				+ "DELETE FROM dbo.guts WHERE guts_key_guts = @GutsKeyGuts   AND guts_key_guta = @GutsKeyGuta   AND guts_mandant = @GutsMandant"
				+ "";

			// guts_nummer is in the SET list, so the number can change while the keys stay fixed.
			// This is the reverse of _SqlUpdateUeberNr.
			this._SqlUpdate = ""
				+ " UPDATE dbo.guts    SET guts_nummer = @GutsNummer,        guts_key_fili = @GutsKeyFili,        guts_key_fili_eingeloest = @GutsKeyFiliEingeloest,        guts_Kasse = @GutsKasse,        guts_kasse_eingeloest = @GutsKasseEingeloest,        guts_Status = @GutsStatus,        guts_erzeugt = @GutsErzeugt,        guts_gueltig_von = @GutsGueltigVon,        guts_gueltig_bis = @GutsGueltigBis,        guts_verkauft = @GutsVerkauft,        guts_eingeloest = @GutsEingeloest,        guts_gesperrt = @GutsGesperrt,        guts_verkauft_an = @GutsVerkauftAn,        guts_eingeloest_von = @GutsEingeloestVon,        guts_Betrag_erstellt = @GutsBetragErstellt,        guts_betrag_eingeloest = @GutsBetragEingeloest,        guts_erzeugt_von = @GutsErzeugtVon,        guts_verkauft_von_pers = @GutsVerkauftVonPers,        guts_eingeloest_von_pers = @GutsEingeloestVonPers,        guts_gesperrt_von = @GutsGesperrtVon,        guts_Bemerkung = @GutsBemerkung,        guts_fuer_verkauf = @GutsFuerVerkauf,        guts_editor = @GutsEditor,        guts_Editdat = @GutsEditdat,        guts_mwst = @GutsMwst,        guts_startwert = @GutsStartwert,        guts_gutscheintyp = @GutsGutscheintyp WHERE guts_key_guts = @GutsKeyGuts   AND guts_key_guta = @GutsKeyGuta   AND guts_mandant = @GutsMandant"
				+ "";
		}

		/// <summary>
		/// Builds one parameter set that serves the INSERT and both UPDATE texts, because each of
		/// them names a subset of these 30 placeholders. A new column needs an entry here as well
		/// as in each SQL text that uses it.
		/// </summary>
		protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(Guts element)
		{
			return new IDataParameter[]
			{
				this.Abfragen.ErzeugeParameter("@GutsKeyGuts", element.guts_key_guts)
, this.Abfragen.ErzeugeParameter("@GutsKeyGuta", element.guts_key_guta)
, this.Abfragen.ErzeugeParameter("@GutsMandant", element.guts_mandant)
, this.Abfragen.ErzeugeParameter("@GutsNummer", element.guts_nummer)
, this.Abfragen.ErzeugeParameter("@GutsKeyFili", element.guts_key_fili)
, this.Abfragen.ErzeugeParameter("@GutsKeyFiliEingeloest", element.guts_key_fili_eingeloest)
, this.Abfragen.ErzeugeParameter("@GutsKasse", element.guts_kasse)
, this.Abfragen.ErzeugeParameter("@GutsKasseEingeloest", element.guts_kasse_eingeloest)
, this.Abfragen.ErzeugeParameter("@GutsStatus", element.guts_status)
, this.Abfragen.ErzeugeParameter("@GutsErzeugt", element.guts_erzeugt)
, this.Abfragen.ErzeugeParameter("@GutsGueltigVon", element.guts_gueltig_von)
, this.Abfragen.ErzeugeParameter("@GutsGueltigBis", element.guts_gueltig_bis)
, this.Abfragen.ErzeugeParameter("@GutsVerkauft", element.guts_verkauft)
, this.Abfragen.ErzeugeParameter("@GutsEingeloest", element.guts_eingeloest)
, this.Abfragen.ErzeugeParameter("@GutsGesperrt", element.guts_gesperrt)
, this.Abfragen.ErzeugeParameter("@GutsVerkauftAn", element.guts_verkauft_an)
, this.Abfragen.ErzeugeParameter("@GutsEingeloestVon", element.guts_eingeloest_von)
, this.Abfragen.ErzeugeParameter("@GutsBetragErstellt", element.guts_betrag_erstellt)
, this.Abfragen.ErzeugeParameter("@GutsBetragEingeloest", element.guts_betrag_eingeloest)
, this.Abfragen.ErzeugeParameter("@GutsErzeugtVon", element.guts_erzeugt_von)
, this.Abfragen.ErzeugeParameter("@GutsVerkauftVonPers", element.guts_verkauft_von_pers)
, this.Abfragen.ErzeugeParameter("@GutsEingeloestVonPers", element.guts_eingeloest_von_pers)
, this.Abfragen.ErzeugeParameter("@GutsGesperrtVon", element.guts_gesperrt_von)
, this.Abfragen.ErzeugeParameter("@GutsBemerkung", element.guts_bemerkung)
, this.Abfragen.ErzeugeParameter("@GutsFuerVerkauf", element.guts_fuer_verkauf)
, this.Abfragen.ErzeugeParameter("@GutsEditor", element.guts_editor)
, this.Abfragen.ErzeugeParameter("@GutsEditdat", element.guts_editdat)
, this.Abfragen.ErzeugeParameter("@GutsMwst", element.guts_mwst)
, this.Abfragen.ErzeugeParameter("@GutsStartwert", element.guts_startwert)
, this.Abfragen.ErzeugeParameter("@GutsGutscheintyp", element.guts_gutscheintyp)
			};
		}

		/// <summary>
		/// Only the Mandant is checked. guts_key_guts and guts_key_guta pass with any value.
		/// </summary>
		protected override void _PruefeSchluesselFelder(Guts element)
		{
			// A Mandant of 0 or below is rejected with an ArgumentException that carries no
			// message.
			if (element.guts_mandant <= 0)
			{
				throw new ArgumentException();
			}

		}

		/// <summary>
		/// Reads each column by name with the type given to _ErmittleWert. Columns that allow NULL
		/// are read with nullable types, such as int? and DateTime?.
		/// </summary>
		public override Guts ErzeugeDatenObjektAus(IDataRecord datensatz)
		{
			// Status is set to Unveraendert, so an object that has just been loaded does not count
			// as changed.
			return new Guts
			{
				guts_key_guts = this._ErmittleWert<int>(datensatz, "guts_key_guts")
, guts_key_guta = this._ErmittleWert<int>(datensatz, "guts_key_guta")
, guts_mandant = this._ErmittleWert<byte>(datensatz, "guts_mandant")
, guts_nummer = this._ErmittleWert<string>(datensatz, "guts_nummer")
, guts_key_fili = this._ErmittleWert<int>(datensatz, "guts_key_fili")
, guts_key_fili_eingeloest = this._ErmittleWert<int?>(datensatz, "guts_key_fili_eingeloest")
, guts_kasse = this._ErmittleWert<byte>(datensatz, "guts_Kasse")
, guts_kasse_eingeloest = this._ErmittleWert<byte?>(datensatz, "guts_kasse_eingeloest")
, guts_status = this._ErmittleWert<byte>(datensatz, "guts_Status")
, guts_erzeugt = this._ErmittleWert<System.DateTime>(datensatz, "guts_erzeugt")
, guts_gueltig_von = this._ErmittleWert<System.DateTime>(datensatz, "guts_gueltig_von")
, guts_gueltig_bis = this._ErmittleWert<System.DateTime?>(datensatz, "guts_gueltig_bis")
, guts_verkauft = this._ErmittleWert<System.DateTime?>(datensatz, "guts_verkauft")
, guts_eingeloest = this._ErmittleWert<System.DateTime?>(datensatz, "guts_eingeloest")
, guts_gesperrt = this._ErmittleWert<System.DateTime?>(datensatz, "guts_gesperrt")
, guts_verkauft_an = this._ErmittleWert<int?>(datensatz, "guts_verkauft_an")
, guts_eingeloest_von = this._ErmittleWert<int?>(datensatz, "guts_eingeloest_von")
, guts_betrag_erstellt = this._ErmittleWert<decimal>(datensatz, "guts_Betrag_erstellt")
, guts_betrag_eingeloest = this._ErmittleWert<decimal>(datensatz, "guts_betrag_eingeloest")
, guts_erzeugt_von = this._ErmittleWert<short>(datensatz, "guts_erzeugt_von")
, guts_verkauft_von_pers = this._ErmittleWert<int?>(datensatz, "guts_verkauft_von_pers")
, guts_eingeloest_von_pers = this._ErmittleWert<int?>(datensatz, "guts_eingeloest_von_pers")
, guts_gesperrt_von = this._ErmittleWert<short?>(datensatz, "guts_gesperrt_von")
, guts_bemerkung = this._ErmittleWert<string>(datensatz, "guts_Bemerkung")
, guts_fuer_verkauf = this._ErmittleWert<bool?>(datensatz, "guts_fuer_verkauf")
, guts_editor = this._ErmittleWert<short>(datensatz, "guts_editor")
, guts_editdat = this._ErmittleWert<System.DateTime>(datensatz, "guts_Editdat")
, guts_mwst = this._ErmittleWert<bool>(datensatz, "guts_mwst")
, guts_startwert = this._ErmittleWert<decimal>(datensatz, "guts_startwert")
, guts_gutscheintyp = this._ErmittleWert<byte>(datensatz, "guts_gutscheintyp")
, Status = ElementStatus.Unveraendert,			};
		}

		/// <summary>
		/// These three values fill the WHERE placeholders of _SqlDelete, and also those of
		/// _SqlSelectEinen.
		/// </summary>
		protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(Guts element)
		{
			return new IDataParameter[]
			{
				this.Abfragen.ErzeugeParameter("@GutsKeyGuts", element.guts_key_guts)
, this.Abfragen.ErzeugeParameter("@GutsKeyGuta", element.guts_key_guta)
, this.Abfragen.ErzeugeParameter("@GutsMandant", element.guts_mandant)
			};
		}

		/// <summary>
		/// Replaces AktuelleFehlermeldungen on every call with a fresh GutsPruefung result.
		/// Messages from an earlier element are therefore not kept.
		/// </summary>
		protected override void _SetzeAktuelleFehlermeldungenFuer(Guts element)
		{
			this.AktuelleFehlermeldungen = new GutsPruefung().Pruefe(element);
		}



	}
}
