/*
 * Keeps one record's column values as properties whose setters all route through the inherited
 * CheckPropertyChanged. Its identity is a five-part key that includes the one-character string
 * kbus_kennzeichen as well as numbers. Unlike the int-based client field in Kabz, the client
 * column is stored as a byte, so Mandant passes it through with no cast. Validation goes through
 * one KbusPruefung shared by all instances via the inherited ErmittleFehlermeldung, with an empty
 * column name for Error and the asked-for name for the indexer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
    public class Kbus : AbbildungBasis, IAbbildung, IDataErrorInfo
    {
        /// <summary>
        /// Shared by every Kbus; the record to check is passed on each call.
        /// </summary>
        private static readonly IPruefung _Pruefung = new KbusPruefung();
        /// <summary>
        /// Stored as byte, so the Mandant property maps onto it one to one and cannot lose bits.
        /// </summary>
        private byte _kbus_mandant;
        private int _kbus_key_fili;
        private int _kbus_kasse;
        private int _kbus_key_kast;
        private int _kbus_bonnr;
        /// <summary>
        /// A reference type that is part of the key; until it is assigned it is null, and that null
        /// goes into the ID array.
        /// </summary>
        private string _kbus_kennzeichen;
        private byte _kbus_status;
        private string _kbus_meldung;
        /// <summary>
        /// kbus_editor is a short here, unlike the int editor columns of Kabz and Kast.
        /// </summary>
        private short _kbus_editor;
        private System.DateTime _kbus_editdat;
        private System.DateTime _kbus_anlagedatum;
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
		/// Ermittelt die ID des Datensatzes
		/// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            // Five name/value pairs, the last of them a string. For example, branch 1, till 2,
            // kast key 3, receipt 50 and flag "A" give ten entries. Records that differ only in
            // the flag get different keys, and those that differ only in the client get the same
            // key.
            return ErzeugeID(new object[]{"kbus_key_fili", kbus_key_fili, "kbus_kasse", kbus_kasse, "kbus_key_kast", kbus_key_kast, "kbus_bonnr", kbus_bonnr, "kbus_kennzeichen", kbus_kennzeichen});
        }
		#endregion
		/// <summary>
		/// Byte-Darstellung der Eigenschaft kbus_mandant
		/// </summary>
        public byte Mandant
        {
            get
            {
                // No cast is needed because both sides are byte, so every value from 0 to 255
                // round-trips exactly.
                return kbus_mandant;
            }
            set
            {
                // Routed through kbus_mandant so the change goes through CheckPropertyChanged like
                // a direct assignment.
                kbus_mandant = value;
            }
        }
        public byte kbus_mandant
        {
            get
            {
                return _kbus_mandant;
            }
            set
            {
                CheckPropertyChanged("kbus_mandant", ref _kbus_mandant, ref value);
            }
        }
        public int kbus_key_fili
        {
            get
            {
                return _kbus_key_fili;
            }
            set
            {
                CheckPropertyChanged("kbus_key_fili", ref _kbus_key_fili, ref value);
            }
        }
        public int kbus_kasse
        {
            get
            {
                return _kbus_kasse;
            }
            set
            {
                CheckPropertyChanged("kbus_kasse", ref _kbus_kasse, ref value);
            }
        }
        public int kbus_key_kast
        {
            get
            {
                return _kbus_key_kast;
            }
            set
            {
                CheckPropertyChanged("kbus_key_kast", ref _kbus_key_kast, ref value);
            }
        }
        public int kbus_bonnr
        {
            get
            {
                return _kbus_bonnr;
            }
            set
            {
                CheckPropertyChanged("kbus_bonnr", ref _kbus_bonnr, ref value);
            }
        }
		/// <summary>
		/// A limit of one character on a key column; the setter itself neither checks nor trims it.
		/// </summary>
		[StringLaenge(1)]
        public string kbus_kennzeichen
        {
            get
            {
                return _kbus_kennzeichen;
            }
            set
            {
                CheckPropertyChanged("kbus_kennzeichen", ref _kbus_kennzeichen, ref value);
            }
        }
        public byte kbus_status
        {
            get
            {
                return _kbus_status;
            }
            set
            {
                CheckPropertyChanged("kbus_status", ref _kbus_status, ref value);
            }
        }
		/// <summary>
		/// Text limit of 4000 as an attribute only; the setter passes longer text on unchanged.
		/// </summary>
		[StringLaenge(4000)]
        public string kbus_meldung
        {
            get
            {
                return _kbus_meldung;
            }
            set
            {
                CheckPropertyChanged("kbus_meldung", ref _kbus_meldung, ref value);
            }
        }
        public short kbus_editor
        {
            get
            {
                return _kbus_editor;
            }
            set
            {
                CheckPropertyChanged("kbus_editor", ref _kbus_editor, ref value);
            }
        }
        public System.DateTime kbus_editdat
        {
            get
            {
                return _kbus_editdat;
            }
            set
            {
                CheckPropertyChanged("kbus_editdat", ref _kbus_editdat, ref value);
            }
        }
        /// <summary>
        /// A plain DateTime, so it reads DateTime.MinValue until set.
        /// </summary>
        public System.DateTime kbus_anlagedatum
        {
            get
            {
                return _kbus_anlagedatum;
            }
            set
            {
                CheckPropertyChanged("kbus_anlagedatum", ref _kbus_anlagedatum, ref value);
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
					// The indexer hands the bound column name through unchanged.
					return ErmittleFehlermeldung(columnName, _Pruefung, this);
                }
            }
    }
}
