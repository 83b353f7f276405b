/*
 * Keeps one record's column values as typed properties whose setters all hand the backing field,
 * the new value and the column name to the inherited CheckPropertyChanged, so every change goes
 * through one shared path. The record's identity comes from five key columns that _ErmittleID
 * passes to the inherited ErzeugeID, while Kennzeichen, Schluessel and Bezeichnung stay empty.
 * Both IDataErrorInfo members call the inherited ErmittleFehlermeldung with one KabzPruefung
 * shared by every Kabz and with the record itself; they differ only in the column name passed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
    public class Kabz : AbbildungBasis, IAbbildung, IDataErrorInfo
    {
        /// <summary>
        /// Created once for the type and shared by all Kabz instances, so any state this checker
        /// held would be seen by every record; each call passes the record itself instead.
        /// </summary>
        private static readonly IPruefung _Pruefung = new KabzPruefung();
        /// <summary>
        /// Stored as int although the public Mandant property is a byte, so values above 255 can
        /// sit here but cannot round-trip through Mandant.
        /// </summary>
        private int _kabz_mandant;
        private int _kabz_key_fili;
        private int _kabz_kasse;
        private int _kabz_key_kast;
        private int _kabz_bonnr;
        private int _kabz_posnr;
        private int _kabz_zahlungsart;
        private decimal _kabz_betrag;
        private string _kabz_belegnr;
        /// <summary>
        /// Nullable, so a record can carry no document date; unlike kabz_editdat, which is a plain
        /// DateTime and reads as DateTime.MinValue until it is set.
        /// </summary>
        private System.DateTime? _kabz_belegdatum;
        private string _kabz_kartentyp;
        private string _kabz_waer;
        private decimal? _kabz_waer_betrag;
        private int? _kabz_status;
        private string _kabz_dt_satzc1;
        private string _kabz_dt_satzc2;
        private decimal _kabz_mwst;
        private int _kabz_transfer;
        private System.DateTime? _kabz_transdat;
        private int _kabz_editor;
        private System.DateTime _kabz_editdat;
        private int? _kabz_key_guts;
        private decimal _kabz_kurs;
        private decimal? _kabz_mwst_betrag;
        #region Eigenschaften
		#region Ermittlung des Kennzeichens und des Ergänzungsfeldes (das dieser genutzt wird)
		/// <summary>
		/// Every Kabz returns the same empty string here, so ordering or matching records by
		/// Kennzeichen cannot tell them apart; IgnoreDataMember keeps it out of data contract
		/// serialization.
		/// </summary>
		[IgnoreDataMember]
        public override System.IComparable Kennzeichen
        {
            get
            {
                return string.Empty;
            }
        }
		/// <summary>
		/// Also constant and empty for every record; the identifying values come from _ErmittleID,
		/// not from Schluessel.
		/// </summary>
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
		/// Ermittelt die ID des Datensatzes
		/// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            // The array alternates column name and value, five pairs in this order. For example,
            // branch 3, till 1, kast key 7, receipt 42 and position 2 give ten entries, from
            // "kabz_key_fili", 3 to "kabz_posnr", 2. kabz_mandant is not among them, so two
            // records that differ only in the client have the same key. Dropping one element would
            // shift every later pair.
            return ErzeugeID(new object[]{"kabz_key_fili", kabz_key_fili, "kabz_kasse", kabz_kasse, "kabz_key_kast", kabz_key_kast, "kabz_bonnr", kabz_bonnr, "kabz_posnr", kabz_posnr});
        }
		#endregion
		/// <summary>
		/// Byte-Darstellung der Eigenschaft kabz_mandant
		/// </summary>
        public byte Mandant
        {
            get
            {
                // The int is narrowed by a cast. Unless overflow checking is enabled, the high
                // bits are dropped, so 300 comes back as 44. Values from 0 to 255 pass unchanged.
                return (byte) kabz_mandant;
            }
            set
            {
                // The byte widens to int without loss and goes through the kabz_mandant setter, so
                // it uses the same change path as a direct assignment.
                kabz_mandant = value;
            }
        }
        public int kabz_mandant
        {
            get
            {
                return _kabz_mandant;
            }
            set
            {
                // The string literal matches the property name in every setter; a rename has to
                // change both, or the name handed on no longer names the property.
                CheckPropertyChanged("kabz_mandant", ref _kabz_mandant, ref value);
            }
        }
        public int kabz_key_fili
        {
            get
            {
                return _kabz_key_fili;
            }
            set
            {
                CheckPropertyChanged("kabz_key_fili", ref _kabz_key_fili, ref value);
            }
        }
        public int kabz_kasse
        {
            get
            {
                return _kabz_kasse;
            }
            set
            {
                CheckPropertyChanged("kabz_kasse", ref _kabz_kasse, ref value);
            }
        }
        public int kabz_key_kast
        {
            get
            {
                return _kabz_key_kast;
            }
            set
            {
                CheckPropertyChanged("kabz_key_kast", ref _kabz_key_kast, ref value);
            }
        }
        public int kabz_bonnr
        {
            get
            {
                return _kabz_bonnr;
            }
            set
            {
                CheckPropertyChanged("kabz_bonnr", ref _kabz_bonnr, ref value);
            }
        }
        public int kabz_posnr
        {
            get
            {
                return _kabz_posnr;
            }
            set
            {
                CheckPropertyChanged("kabz_posnr", ref _kabz_posnr, ref value);
            }
        }
        public int kabz_zahlungsart
        {
            get
            {
                return _kabz_zahlungsart;
            }
            set
            {
                CheckPropertyChanged("kabz_zahlungsart", ref _kabz_zahlungsart, ref value);
            }
        }
        public decimal kabz_betrag
        {
            get
            {
                return _kabz_betrag;
            }
            set
            {
                CheckPropertyChanged("kabz_betrag", ref _kabz_betrag, ref value);
            }
        }
		/// <summary>
		/// The setter adds no length check of its own; the limit of 20 exists only as this
		/// attribute for code that reads it.
		/// </summary>
		[StringLaenge(20)]
        public string kabz_belegnr
        {
            get
            {
                return _kabz_belegnr;
            }
            set
            {
                CheckPropertyChanged("kabz_belegnr", ref _kabz_belegnr, ref value);
            }
        }
        public System.DateTime? kabz_belegdatum
        {
            get
            {
                return _kabz_belegdatum;
            }
            set
            {
                CheckPropertyChanged("kabz_belegdatum", ref _kabz_belegdatum, ref value);
            }
        }
		[StringLaenge(3)]
        public string kabz_kartentyp
        {
            get
            {
                return _kabz_kartentyp;
            }
            set
            {
                CheckPropertyChanged("kabz_kartentyp", ref _kabz_kartentyp, ref value);
            }
        }
		[StringLaenge(4)]
        public string kabz_waer
        {
            get
            {
                return _kabz_waer;
            }
            set
            {
                CheckPropertyChanged("kabz_waer", ref _kabz_waer, ref value);
            }
        }
        /// <summary>
        /// Nullable, unlike kabz_betrag, so "no foreign-currency amount" is kept apart from an
        /// amount of zero.
        /// </summary>
        public decimal? kabz_waer_betrag
        {
            get
            {
                return _kabz_waer_betrag;
            }
            set
            {
                CheckPropertyChanged("kabz_waer_betrag", ref _kabz_waer_betrag, ref value);
            }
        }
        /// <summary>
        /// Nullable int, so an unset status reads as null rather than 0.
        /// </summary>
        public int? kabz_status
        {
            get
            {
                return _kabz_status;
            }
            set
            {
                CheckPropertyChanged("kabz_status", ref _kabz_status, ref value);
            }
        }
		/// <summary>
		/// Both free-text columns carry the same limit of 128, and neither setter shortens the
		/// text.
		/// </summary>
		[StringLaenge(128)]
        public string kabz_dt_satzc1
        {
            get
            {
                return _kabz_dt_satzc1;
            }
            set
            {
                CheckPropertyChanged("kabz_dt_satzc1", ref _kabz_dt_satzc1, ref value);
            }
        }
		[StringLaenge(128)]
        public string kabz_dt_satzc2
        {
            get
            {
                return _kabz_dt_satzc2;
            }
            set
            {
                CheckPropertyChanged("kabz_dt_satzc2", ref _kabz_dt_satzc2, ref value);
            }
        }
        public decimal kabz_mwst
        {
            get
            {
                return _kabz_mwst;
            }
            set
            {
                CheckPropertyChanged("kabz_mwst", ref _kabz_mwst, ref value);
            }
        }
        public int kabz_transfer
        {
            get
            {
                return _kabz_transfer;
            }
            set
            {
                CheckPropertyChanged("kabz_transfer", ref _kabz_transfer, ref value);
            }
        }
        public System.DateTime? kabz_transdat
        {
            get
            {
                return _kabz_transdat;
            }
            set
            {
                CheckPropertyChanged("kabz_transdat", ref _kabz_transdat, ref value);
            }
        }
        public int kabz_editor
        {
            get
            {
                return _kabz_editor;
            }
            set
            {
                CheckPropertyChanged("kabz_editor", ref _kabz_editor, ref value);
            }
        }
        public System.DateTime kabz_editdat
        {
            get
            {
                return _kabz_editdat;
            }
            set
            {
                CheckPropertyChanged("kabz_editdat", ref _kabz_editdat, ref value);
            }
        }
        public int? kabz_key_guts
        {
            get
            {
                return _kabz_key_guts;
            }
            set
            {
                CheckPropertyChanged("kabz_key_guts", ref _kabz_key_guts, ref value);
            }
        }
        /// <summary>
        /// A plain decimal, so a record whose rate was never set reads 0 here, not null.
        /// </summary>
        public decimal kabz_kurs
        {
            get
            {
                return _kabz_kurs;
            }
            set
            {
                CheckPropertyChanged("kabz_kurs", ref _kabz_kurs, ref value);
            }
        }
        public decimal? kabz_mwst_betrag
        {
            get
            {
                return _kabz_mwst_betrag;
            }
            set
            {
                CheckPropertyChanged("kabz_mwst_betrag", ref _kabz_mwst_betrag, ref value);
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
					// An empty column name asks the shared checker for the record-level message
					// rather than one column's.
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
					// columnName is passed on unchanged, so binding code gets the message for
					// exactly the property name it asked about.
					return ErmittleFehlermeldung(columnName, _Pruefung, this);
                }
            }
    }
}
