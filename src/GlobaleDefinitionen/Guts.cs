/*
 * Maps one row of the voucher table guts as a data object. Every column setter goes through
 * CheckPropertyChanged, so a real change raises PropertyChanged and turns an Unveraendert object
 * into Geaendert, which decides on saving between writing nothing and updating. A new object
 * starts as Neu, the enum default, and setters leave that status alone. Equality and hash code
 * come from the three key columns returned by _ErmittleID. IDataErrorInfo is answered by passing
 * the shared GutsPruefung to ErmittleFehlermeldung.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Ein Gutschein der Tabelle guts, bestimmt durch guts_key_guts, guts_key_guta und guts_mandant.
    /// </summary>
    public class Guts : AbbildungBasis, IAbbildung, IDataErrorInfo
    {
        /// <summary>
        /// A single check object serves all instances; Error and the indexer hand it to
        /// ErmittleFehlermeldung together with this element.
        /// </summary>
        private static readonly IPruefung _Pruefung = new GutsPruefung();

        /// <summary>
        /// Kennzeichen and Bezeichnung both return the voucher number, while Schluessel returns
        /// only guts_key_guts. IgnoreDataMember keeps these derived values out of data contract
        /// serialization.
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen { get { return guts_nummer; } }

        [IgnoreDataMember]
        public override object Schluessel { get { return guts_key_guts; } }

        [IgnoreDataMember]
        public override string Bezeichnung { get { return guts_nummer; } }

        /// <summary>
        /// Mandant writes through the guts_mandant setter, so it is change-tracked too, but the
        /// notification names guts_mandant rather than Mandant.
        /// </summary>
        public byte Mandant
        {
            get { return guts_mandant; }
            set { guts_mandant = value; }
        }

        /// <summary>
        /// Example: on an object read as Unveraendert, setting guts_key_guts from 0 to 5 stores 5,
        /// sets the status to Geaendert and raises PropertyChanged for guts_key_guts. Setting 5
        /// again changes nothing.
        /// </summary>
        public int guts_key_guts { get { return _guts_key_guts; } set { CheckPropertyChanged("guts_key_guts", ref _guts_key_guts, ref value); } }

        public int guts_key_guta { get { return _guts_key_guta; } set { CheckPropertyChanged("guts_key_guta", ref _guts_key_guta, ref value); } }

        /// <summary>
        /// As a byte, the mandant is limited to values 0 to 255.
        /// </summary>
        public byte guts_mandant { get { return _guts_mandant; } set { CheckPropertyChanged("guts_mandant", ref _guts_mandant, ref value); } }

        [StringLaenge(30)]
        public string guts_nummer { get { return _guts_nummer; } set { CheckPropertyChanged("guts_nummer", ref _guts_nummer, ref value); } }

        public int guts_key_fili { get { return _guts_key_fili; } set { CheckPropertyChanged("guts_key_fili", ref _guts_key_fili, ref value); } }

        public int? guts_key_fili_eingeloest { get { return _guts_key_fili_eingeloest; } set { CheckPropertyChanged("guts_key_fili_eingeloest", ref _guts_key_fili_eingeloest, ref value); } }

        public byte guts_kasse { get { return _guts_kasse; } set { CheckPropertyChanged("guts_kasse", ref _guts_kasse, ref value); } }

        public byte? guts_kasse_eingeloest { get { return _guts_kasse_eingeloest; } set { CheckPropertyChanged("guts_kasse_eingeloest", ref _guts_kasse_eingeloest, ref value); } }

        public byte guts_status { get { return _guts_status; } set { CheckPropertyChanged("guts_status", ref _guts_status, ref value); } }

        public DateTime guts_erzeugt { get { return _guts_erzeugt; } set { CheckPropertyChanged("guts_erzeugt", ref _guts_erzeugt, ref value); } }

        public DateTime guts_gueltig_von { get { return _guts_gueltig_von; } set { CheckPropertyChanged("guts_gueltig_von", ref _guts_gueltig_von, ref value); } }

        /// <summary>
        /// A row without an end of validity reads as null here, unlike the non-nullable
        /// guts_gueltig_von.
        /// </summary>
        public DateTime? guts_gueltig_bis { get { return _guts_gueltig_bis; } set { CheckPropertyChanged("guts_gueltig_bis", ref _guts_gueltig_bis, ref value); } }

        public DateTime? guts_verkauft { get { return _guts_verkauft; } set { CheckPropertyChanged("guts_verkauft", ref _guts_verkauft, ref value); } }

        public DateTime? guts_eingeloest { get { return _guts_eingeloest; } set { CheckPropertyChanged("guts_eingeloest", ref _guts_eingeloest, ref value); } }

        public DateTime? guts_gesperrt { get { return _guts_gesperrt; } set { CheckPropertyChanged("guts_gesperrt", ref _guts_gesperrt, ref value); } }

        public int? guts_verkauft_an { get { return _guts_verkauft_an; } set { CheckPropertyChanged("guts_verkauft_an", ref _guts_verkauft_an, ref value); } }

        public int? guts_eingeloest_von { get { return _guts_eingeloest_von; } set { CheckPropertyChanged("guts_eingeloest_von", ref _guts_eingeloest_von, ref value); } }

        public decimal guts_betrag_erstellt { get { return _guts_betrag_erstellt; } set { CheckPropertyChanged("guts_betrag_erstellt", ref _guts_betrag_erstellt, ref value); } }

        public decimal guts_betrag_eingeloest { get { return _guts_betrag_eingeloest; } set { CheckPropertyChanged("guts_betrag_eingeloest", ref _guts_betrag_eingeloest, ref value); } }

        public short guts_erzeugt_von { get { return _guts_erzeugt_von; } set { CheckPropertyChanged("guts_erzeugt_von", ref _guts_erzeugt_von, ref value); } }

        public int? guts_verkauft_von_pers { get { return _guts_verkauft_von_pers; } set { CheckPropertyChanged("guts_verkauft_von_pers", ref _guts_verkauft_von_pers, ref value); } }

        public int? guts_eingeloest_von_pers { get { return _guts_eingeloest_von_pers; } set { CheckPropertyChanged("guts_eingeloest_von_pers", ref _guts_eingeloest_von_pers, ref value); } }

        public short? guts_gesperrt_von { get { return _guts_gesperrt_von; } set { CheckPropertyChanged("guts_gesperrt_von", ref _guts_gesperrt_von, ref value); } }

        [StringLaenge(254)]
        public string guts_bemerkung { get { return _guts_bemerkung; } set { CheckPropertyChanged("guts_bemerkung", ref _guts_bemerkung, ref value); } }

        public bool? guts_fuer_verkauf { get { return _guts_fuer_verkauf; } set { CheckPropertyChanged("guts_fuer_verkauf", ref _guts_fuer_verkauf, ref value); } }

        public short guts_editor { get { return _guts_editor; } set { CheckPropertyChanged("guts_editor", ref _guts_editor, ref value); } }

        public DateTime guts_editdat { get { return _guts_editdat; } set { CheckPropertyChanged("guts_editdat", ref _guts_editdat, ref value); } }

        public bool guts_mwst { get { return _guts_mwst; } set { CheckPropertyChanged("guts_mwst", ref _guts_mwst, ref value); } }

        public decimal guts_startwert { get { return _guts_startwert; } set { CheckPropertyChanged("guts_startwert", ref _guts_startwert, ref value); } }

        public byte guts_gutscheintyp { get { return _guts_gutscheintyp; } set { CheckPropertyChanged("guts_gutscheintyp", ref _guts_gutscheintyp, ref value); } }

        /// <summary>
        /// Message for the whole element: the empty column name asks the check for every column,
        /// and ErmittleFehlermeldung joins the messages with line breaks. The result is an empty
        /// string when there are no messages.
        /// </summary>
        public string Error
        {
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        /// <summary>
        /// Message for one column as used by data binding, for example this["guts_nummer"].
        /// </summary>
        public string this[string columnName]
        {
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }

        /// <summary>
        /// Vermerkt den Bearbeiter der ServerParameter und die jetzige Zeit als letzte Änderung.
        /// </summary>
        public void AktualisiereZuletztgeaendert(ServerParameter serverParameter)
        {
            // Both assignments pass through the setters, so an Unveraendert voucher becomes
            // Geaendert whenever the editor or time differs from the stored value.
            guts_editor = serverParameter.Editor;
            guts_editdat = DateTime.Now;
        }

        /// <summary>
        /// Two vouchers are equal when their types match and these three values match, e.g. key 12,
        /// guta 1, mandant 9; guts_nummer plays no part in equality or the hash code.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID("guts_key_guts", guts_key_guts, "guts_key_guta", guts_key_guta, "guts_mandant", guts_mandant);
        }

        /// <summary>
        /// The setters pass these fields by ref to CheckPropertyChanged, which writes them.
        /// Assigning a field directly skips the status change and the notification.
        /// </summary>
        private int _guts_key_guts;
        private int _guts_key_guta;
        private byte _guts_mandant;
        private string _guts_nummer;
        private int _guts_key_fili;
        private int? _guts_key_fili_eingeloest;
        private byte _guts_kasse;
        private byte? _guts_kasse_eingeloest;
        private byte _guts_status;
        private DateTime _guts_erzeugt;
        private DateTime _guts_gueltig_von;
        private DateTime? _guts_gueltig_bis;
        private DateTime? _guts_verkauft;
        private DateTime? _guts_eingeloest;
        private DateTime? _guts_gesperrt;
        private int? _guts_verkauft_an;
        private int? _guts_eingeloest_von;
        private decimal _guts_betrag_erstellt;
        private decimal _guts_betrag_eingeloest;
        private short _guts_erzeugt_von;
        private int? _guts_verkauft_von_pers;
        private int? _guts_eingeloest_von_pers;
        private short? _guts_gesperrt_von;
        private string _guts_bemerkung;
        private bool? _guts_fuer_verkauf;
        private short _guts_editor;
        private DateTime _guts_editdat;
        private bool _guts_mwst;
        private decimal _guts_startwert;
        private byte _guts_gutscheintyp;
    }
}
