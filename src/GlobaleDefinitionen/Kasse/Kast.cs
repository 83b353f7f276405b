/*
 * Keeps one record's column values as properties whose setters all pass through the inherited
 * CheckPropertyChanged, keyed by three columns that _ErmittleID hands to ErzeugeID. The display
 * members Kennzeichen, Schluessel and Bezeichnung stay empty. IDataErrorInfo validation delegates
 * to the inherited ErmittleFehlermeldung with one KastPruefung shared by all instances: an empty
 * column name for Error and the requested column name for the indexer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
    public class Kast : AbbildungBasis, IAbbildung, IDataErrorInfo
    {
        /// <summary>
        /// One checker for the whole type; every call passes the record itself, so no per-record
        /// data belongs in it.
        /// </summary>
        private static readonly IPruefung _Pruefung = new KastPruefung();
        /// <summary>
        /// An int behind a byte-typed Mandant property, so only 0 to 255 survive a read through
        /// Mandant.
        /// </summary>
        private int _kast_mandant;
        private int _kast_key_fili;
        private int _kast_kasse;
        private int _kast_key_kast;
        /// <summary>
        /// kast_datum_ab is a plain DateTime and reads as DateTime.MinValue until set, while
        /// kast_datum_bis is nullable and may stay open.
        /// </summary>
        private System.DateTime _kast_datum_ab;
        private System.DateTime? _kast_datum_bis;
        private int? _kast_bonnr;
        private int _kast_editor;
        private System.DateTime _kast_editdat;
        #region Eigenschaften
		#region Ermittlung des Kennzeichens und des Ergänzungsfeldes (das dieser genutzt wird)
		/// <summary>
		/// Returns the same empty string for every record, so it cannot be used to tell records
		/// apart, and IgnoreDataMember keeps it out of serialization.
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
            // Three name/value pairs in a fixed order; for example, branch 2, till 4 and key 9
            // give six entries. kast_mandant is not part of the key.
            return ErzeugeID(new object[]{"kast_key_fili", kast_key_fili, "kast_kasse", kast_kasse, "kast_key_kast", kast_key_kast});
        }
		#endregion
		/// <summary>
		/// Byte-Darstellung der Eigenschaft kast_mandant
		/// </summary>
        public byte Mandant
        {
            get
            {
                // The cast drops high bits when overflow checking is off; 260 reads back as 4.
                return (byte) kast_mandant;
            }
            set
            {
                // Widens to int and goes through kast_mandant, so the same change path applies.
                kast_mandant = value;
            }
        }
        public int kast_mandant
        {
            get
            {
                return _kast_mandant;
            }
            set
            {
                CheckPropertyChanged("kast_mandant", ref _kast_mandant, ref value);
            }
        }
        public int kast_key_fili
        {
            get
            {
                return _kast_key_fili;
            }
            set
            {
                CheckPropertyChanged("kast_key_fili", ref _kast_key_fili, ref value);
            }
        }
        public int kast_kasse
        {
            get
            {
                return _kast_kasse;
            }
            set
            {
                CheckPropertyChanged("kast_kasse", ref _kast_kasse, ref value);
            }
        }
        public int kast_key_kast
        {
            get
            {
                return _kast_key_kast;
            }
            set
            {
                CheckPropertyChanged("kast_key_kast", ref _kast_key_kast, ref value);
            }
        }
        public System.DateTime kast_datum_ab
        {
            get
            {
                return _kast_datum_ab;
            }
            set
            {
                CheckPropertyChanged("kast_datum_ab", ref _kast_datum_ab, ref value);
            }
        }
        public System.DateTime? kast_datum_bis
        {
            get
            {
                return _kast_datum_bis;
            }
            set
            {
                CheckPropertyChanged("kast_datum_bis", ref _kast_datum_bis, ref value);
            }
        }
        /// <summary>
        /// Nullable, so a record without a receipt number reads null rather than 0.
        /// </summary>
        public int? kast_bonnr
        {
            get
            {
                return _kast_bonnr;
            }
            set
            {
                CheckPropertyChanged("kast_bonnr", ref _kast_bonnr, ref value);
            }
        }
        public int kast_editor
        {
            get
            {
                return _kast_editor;
            }
            set
            {
                CheckPropertyChanged("kast_editor", ref _kast_editor, ref value);
            }
        }
        public System.DateTime kast_editdat
        {
            get
            {
                return _kast_editdat;
            }
            set
            {
                CheckPropertyChanged("kast_editdat", ref _kast_editdat, ref value);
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
					// An empty column name asks for the record-level message.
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
					// The requested column name is passed on as given.
					return ErmittleFehlermeldung(columnName, _Pruefung, this);
                }
            }
    }
}
