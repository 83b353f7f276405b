/*
 * Keeps one record's column values as properties whose setters all route through the inherited
 * CheckPropertyChanged, keyed only by kund_key_kund. Besides the columns it carries two lists,
 * Adressen of AdreKasse and Ansprechpartner of KdapKasse, which are serialized as data members but
 * are plain auto-properties that bypass CheckPropertyChanged. Kennzeichen, Schluessel and
 * Bezeichnung return empty strings and are left out of serialization. Validation for data binding
 * delegates to one KundKassePruefung shared by all instances through the inherited
 * ErmittleFehlermeldung, with the record itself passed in.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
    public class KundKasse : AbbildungBasis, IAbbildung, IDataErrorInfo
    {
        /// <summary>
        /// Shared by all KundKasse instances; state kept here would be visible to every record.
        /// </summary>
        private static readonly IPruefung _Pruefung = new KundKassePruefung();
        /// <summary>
        /// An int behind a byte-typed Mandant property, so values outside 0 to 255 do not survive a
        /// read through Mandant.
        /// </summary>
        private int _kund_mandant;
        private int _kund_key_kund;
        private string _kund_spr;
        /// <summary>
        /// A decimal rather than an int, and not part of the ID; only kund_key_kund identifies the
        /// record.
        /// </summary>
        private decimal _kund_kund;
        private string _kund_kurz;
        /// <summary>
        /// The only string column here without a StringLaenge attribute, so no length limit is
        /// attached to it.
        /// </summary>
        private string _kund_memo;
        private decimal? _kund_limit;
        private System.DateTime? _kund_geb;
        /// <summary>
        /// Non-nullable bool, so an unset record reads false.
        /// </summary>
        private bool _kund_kunkarte;
        private int? _kund_zahlungsart;
        private string _kund_kundenkarte;
        private decimal? _kund_rabattsatz;
        private decimal? _kund_rabatt;
        private string _kund_verbundnr;
        private int _kund_editor;
        private System.DateTime _kund_editdat;
        /// <summary>
        /// Five nullable decimals; each reads null until assigned, so null and 0 stay distinct.
        /// </summary>
        private decimal? _kund_eigenschaft1;
        private decimal? _kund_eigenschaft2;
        private decimal? _kund_eigenschaft3;
        private decimal? _kund_eigenschaft4;
        private decimal? _kund_eigenschaft5;
        /// <summary>
        /// A plain DateTime, so it reads DateTime.MinValue until set, while deletion date and
        /// deletion editor are nullable and stay null until assigned.
        /// </summary>
        private System.DateTime _kund_anlagedatum;
        private int? _kund_deleditor;
        private System.DateTime? _kund_deldat;
        private string _kund_praemie;
        private System.DateTime? _kund_praedat;
        private decimal? _kund_konzernnr;
        private System.DateTime? _kund_dat_erstkauf;
        /// <summary>
        /// kund_total_menge is a plain int that reads 0 when unset, while kund_total_umsatz is
        /// nullable and reads null.
        /// </summary>
        private int _kund_total_menge;
        private decimal? _kund_total_umsatz;
        private string _kund_ust_ident;
        private bool _kund_no_mailing;
        /// <summary>
        /// Declared last and not part of the ID, so two records with the same kund_key_kund but
        /// different branches produce the same key.
        /// </summary>
        private int _kund_key_fili;
        #region Eigenschaften
		#region Ermittlung des Kennzeichens und des Ergänzungsfeldes (das dieser genutzt wird)
		/// <summary>
		/// The same empty value for every record; IgnoreDataMember keeps it out of serialization.
		/// </summary>
		[IgnoreDataMember]
        public override System.IComparable Kennzeichen
        {
            get
            {
                return string.Empty;
            }
        }
		[IgnoreDataMember]
        public override object Schluessel
        {
            get
            {
                return string.Empty;
            }
        }
		[IgnoreDataMember]
        public override string Bezeichnung
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// An auto-property that starts out null and is not created by this class, so callers must
        /// assign a list before adding to it. Assigning it does not go through
        /// CheckPropertyChanged.
        /// </summary>
        [DataMember]
        public IList<AdreKasse> Adressen { get; set; }

        /// <summary>
        /// Holds KdapKasse records, each with its own kdap_key_kund; nothing in this class keeps
        /// those values in line with kund_key_kund. Like Adressen, it is null until assigned and
        /// bypasses CheckPropertyChanged.
        /// </summary>
        [DataMember]
        public IList<KdapKasse> Ansprechpartner { get; set; }
		/// <summary>
		/// Ermittelt die ID des Datensatzes
		/// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            // A single name/value pair; for example, customer key 4711 gives two entries,
            // "kund_key_kund" and 4711. Neither list nor the client or branch affects the key.
            return ErzeugeID(new object[]{"kund_key_kund", kund_key_kund});
        }
		#endregion
		/// <summary>
		/// Byte-Darstellung der Eigenschaft kund_mandant
		/// </summary>
        public byte Mandant
        {
            get
            {
                // The cast drops high bits when overflow checking is off, so 256 reads back as 0.
                return (byte) kund_mandant;
            }
            set
            {
                // Widens to int and goes through kund_mandant, so the usual change path applies.
                kund_mandant = value;
            }
        }
        public int kund_mandant
        {
            get
            {
                return _kund_mandant;
            }
            set
            {
                CheckPropertyChanged("kund_mandant", ref _kund_mandant, ref value);
            }
        }
        public int kund_key_kund
        {
            get
            {
                return _kund_key_kund;
            }
            set
            {
                CheckPropertyChanged("kund_key_kund", ref _kund_key_kund, ref value);
            }
        }
		/// <summary>
		/// kund_spr and kund_praemie both carry a limit of 3, but only as attributes; their setters
		/// pass any length on.
		/// </summary>
		[StringLaenge(3)]
        public string kund_spr
        {
            get
            {
                return _kund_spr;
            }
            set
            {
                CheckPropertyChanged("kund_spr", ref _kund_spr, ref value);
            }
        }
        public decimal kund_kund
        {
            get
            {
                return _kund_kund;
            }
            set
            {
                CheckPropertyChanged("kund_kund", ref _kund_kund, ref value);
            }
        }
		[StringLaenge(12)]
        public string kund_kurz
        {
            get
            {
                return _kund_kurz;
            }
            set
            {
                CheckPropertyChanged("kund_kurz", ref _kund_kurz, ref value);
            }
        }
        public string kund_memo
        {
            get
            {
                return _kund_memo;
            }
            set
            {
                CheckPropertyChanged("kund_memo", ref _kund_memo, ref value);
            }
        }
        /// <summary>
        /// Nullable, so "no limit set" is kept apart from a limit of zero.
        /// </summary>
        public decimal? kund_limit
        {
            get
            {
                return _kund_limit;
            }
            set
            {
                CheckPropertyChanged("kund_limit", ref _kund_limit, ref value);
            }
        }
        public System.DateTime? kund_geb
        {
            get
            {
                return _kund_geb;
            }
            set
            {
                CheckPropertyChanged("kund_geb", ref _kund_geb, ref value);
            }
        }
        public bool kund_kunkarte
        {
            get
            {
                return _kund_kunkarte;
            }
            set
            {
                CheckPropertyChanged("kund_kunkarte", ref _kund_kunkarte, ref value);
            }
        }
        public int? kund_zahlungsart
        {
            get
            {
                return _kund_zahlungsart;
            }
            set
            {
                CheckPropertyChanged("kund_zahlungsart", ref _kund_zahlungsart, ref value);
            }
        }
		/// <summary>
		/// A limit of 21, the longest of the short code columns here; the setter does not enforce
		/// it.
		/// </summary>
		[StringLaenge(21)]
        public string kund_kundenkarte
        {
            get
            {
                return _kund_kundenkarte;
            }
            set
            {
                CheckPropertyChanged("kund_kundenkarte", ref _kund_kundenkarte, ref value);
            }
        }
        /// <summary>
        /// kund_rabattsatz and kund_rabatt are separate nullable decimals; neither setter derives
        /// or checks one from the other.
        /// </summary>
        public decimal? kund_rabattsatz
        {
            get
            {
                return _kund_rabattsatz;
            }
            set
            {
                CheckPropertyChanged("kund_rabattsatz", ref _kund_rabattsatz, ref value);
            }
        }
        public decimal? kund_rabatt
        {
            get
            {
                return _kund_rabatt;
            }
            set
            {
                CheckPropertyChanged("kund_rabatt", ref _kund_rabatt, ref value);
            }
        }
		[StringLaenge(16)]
        public string kund_verbundnr
        {
            get
            {
                return _kund_verbundnr;
            }
            set
            {
                CheckPropertyChanged("kund_verbundnr", ref _kund_verbundnr, ref value);
            }
        }
        public int kund_editor
        {
            get
            {
                return _kund_editor;
            }
            set
            {
                CheckPropertyChanged("kund_editor", ref _kund_editor, ref value);
            }
        }
        public System.DateTime kund_editdat
        {
            get
            {
                return _kund_editdat;
            }
            set
            {
                CheckPropertyChanged("kund_editdat", ref _kund_editdat, ref value);
            }
        }
        public decimal? kund_eigenschaft1
        {
            get
            {
                return _kund_eigenschaft1;
            }
            set
            {
                CheckPropertyChanged("kund_eigenschaft1", ref _kund_eigenschaft1, ref value);
            }
        }
        public decimal? kund_eigenschaft2
        {
            get
            {
                return _kund_eigenschaft2;
            }
            set
            {
                CheckPropertyChanged("kund_eigenschaft2", ref _kund_eigenschaft2, ref value);
            }
        }
        public decimal? kund_eigenschaft3
        {
            get
            {
                return _kund_eigenschaft3;
            }
            set
            {
                CheckPropertyChanged("kund_eigenschaft3", ref _kund_eigenschaft3, ref value);
            }
        }
        public decimal? kund_eigenschaft4
        {
            get
            {
                return _kund_eigenschaft4;
            }
            set
            {
                CheckPropertyChanged("kund_eigenschaft4", ref _kund_eigenschaft4, ref value);
            }
        }
        public decimal? kund_eigenschaft5
        {
            get
            {
                return _kund_eigenschaft5;
            }
            set
            {
                CheckPropertyChanged("kund_eigenschaft5", ref _kund_eigenschaft5, ref value);
            }
        }
        public System.DateTime kund_anlagedatum
        {
            get
            {
                return _kund_anlagedatum;
            }
            set
            {
                CheckPropertyChanged("kund_anlagedatum", ref _kund_anlagedatum, ref value);
            }
        }
        public int? kund_deleditor
        {
            get
            {
                return _kund_deleditor;
            }
            set
            {
                CheckPropertyChanged("kund_deleditor", ref _kund_deleditor, ref value);
            }
        }
        public System.DateTime? kund_deldat
        {
            get
            {
                return _kund_deldat;
            }
            set
            {
                CheckPropertyChanged("kund_deldat", ref _kund_deldat, ref value);
            }
        }
		[StringLaenge(3)]
        public string kund_praemie
        {
            get
            {
                return _kund_praemie;
            }
            set
            {
                CheckPropertyChanged("kund_praemie", ref _kund_praemie, ref value);
            }
        }
        public System.DateTime? kund_praedat
        {
            get
            {
                return _kund_praedat;
            }
            set
            {
                CheckPropertyChanged("kund_praedat", ref _kund_praedat, ref value);
            }
        }
        public decimal? kund_konzernnr
        {
            get
            {
                return _kund_konzernnr;
            }
            set
            {
                CheckPropertyChanged("kund_konzernnr", ref _kund_konzernnr, ref value);
            }
        }
        public System.DateTime? kund_dat_erstkauf
        {
            get
            {
                return _kund_dat_erstkauf;
            }
            set
            {
                CheckPropertyChanged("kund_dat_erstkauf", ref _kund_dat_erstkauf, ref value);
            }
        }
        public int kund_total_menge
        {
            get
            {
                return _kund_total_menge;
            }
            set
            {
                CheckPropertyChanged("kund_total_menge", ref _kund_total_menge, ref value);
            }
        }
        public decimal? kund_total_umsatz
        {
            get
            {
                return _kund_total_umsatz;
            }
            set
            {
                CheckPropertyChanged("kund_total_umsatz", ref _kund_total_umsatz, ref value);
            }
        }
		/// <summary>
		/// The limit of 16 is declared only through the attribute; the value is stored as given.
		/// </summary>
		[StringLaenge(16)]
        public string kund_ust_ident
        {
            get
            {
                return _kund_ust_ident;
            }
            set
            {
                CheckPropertyChanged("kund_ust_ident", ref _kund_ust_ident, ref value);
            }
        }
        /// <summary>
        /// A plain bool, so an unset record reads false.
        /// </summary>
        public bool kund_no_mailing
        {
            get
            {
                return _kund_no_mailing;
            }
            set
            {
                CheckPropertyChanged("kund_no_mailing", ref _kund_no_mailing, ref value);
            }
        }
        public int kund_key_fili
        {
            get
            {
                return _kund_key_fili;
            }
            set
            {
                CheckPropertyChanged("kund_key_fili", ref _kund_key_fili, ref value);
            }
        }
        #endregion
			/// <summary>
            /// Version des DataErrorInfo welche alle Gruppenprüfungen ignoriert.
            /// </summary>
            public string Error
            {
                get
                {
					// An empty column name asks the shared checker for the record-level message.
					return ErmittleFehlermeldung(string.Empty, _Pruefung, this);
                }
            }
            /// <summary>
            /// Version des DataErrorInfo welche bei der Prüfung der Gruppen angstößt.
            /// </summary>
            public string this[string columnName]
            {
                get
                {
					// The bound column name is passed on as given, so it must match a property
					// name such as kund_kurz for a column-specific result.
					return ErmittleFehlermeldung(columnName, _Pruefung, this);
                }
            }
    }
}
