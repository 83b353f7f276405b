/*
 * Keeps one record's column values as properties whose setters all route through the inherited
 * CheckPropertyChanged. The record is identified by two integer keys, kdap_key_kund and
 * kdap_key_kdap, and KundKasse holds a list of these records. The display members return empty
 * strings. Validation for data binding delegates to one KdapKassePruefung shared by all instances
 * through the inherited ErmittleFehlermeldung.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
    public class KdapKasse : AbbildungBasis, IAbbildung, IDataErrorInfo
    {
        /// <summary>
        /// Created once for the type; each validation call passes the record itself, so the checker
        /// carries no per-record data.
        /// </summary>
        private static readonly IPruefung _Pruefung = new KdapKassePruefung();
        /// <summary>
        /// Stored as byte, matching the Mandant property exactly.
        /// </summary>
        private byte _kdap_mandant;
        private int _kdap_key_kund;
        private int _kdap_key_kdap;
        private string _kdap_name;
        private string _kdap_position;
        private string _kdap_mail;
        private string _kdap_telefon;
        /// <summary>
        /// A plain bool, so a new record reads false until it is set.
        /// </summary>
        private bool _kdap_hauptansprechpartner;
        private short _kdap_editor;
        private System.DateTime _kdap_editdat;
        /// <summary>
        /// kdap_deleditor and kdap_deldat are nullable and stay null until assigned, while editor
        /// and edit date are non-nullable and read 0 and DateTime.MinValue when unset.
        /// </summary>
        private short? _kdap_deleditor;
        private System.DateTime? _kdap_deldat;
        #region Eigenschaften
		#region Ermittlung des Kennzeichens und des Ergänzungsfeldes (das dieser genutzt wird)
		/// <summary>
		/// The same empty value for every record, and IgnoreDataMember keeps it out of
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
            // Two name/value pairs; for example, key_kund 12 and key_kdap 3 give four entries. The
            // name, the flag and the client are not part of the key.
            return ErzeugeID(new object[]{"kdap_key_kund", kdap_key_kund, "kdap_key_kdap", kdap_key_kdap});
        }
		#endregion
		/// <summary>
		/// Byte-Darstellung der Eigenschaft kdap_mandant
		/// </summary>
        public byte Mandant
        {
            get
            {
                // Byte to byte, so no narrowing can occur.
                return kdap_mandant;
            }
            set
            {
                // Goes through kdap_mandant so the change takes the same CheckPropertyChanged
                // path.
                kdap_mandant = value;
            }
        }
        public byte kdap_mandant
        {
            get
            {
                return _kdap_mandant;
            }
            set
            {
                CheckPropertyChanged("kdap_mandant", ref _kdap_mandant, ref value);
            }
        }
        public int kdap_key_kund
        {
            get
            {
                return _kdap_key_kund;
            }
            set
            {
                CheckPropertyChanged("kdap_key_kund", ref _kdap_key_kund, ref value);
            }
        }
        public int kdap_key_kdap
        {
            get
            {
                return _kdap_key_kdap;
            }
            set
            {
                CheckPropertyChanged("kdap_key_kdap", ref _kdap_key_kdap, ref value);
            }
        }
		/// <summary>
		/// Four string columns carry limits of 120, 50, 80 and 16 as attributes only; none of their
		/// setters checks or trims the value.
		/// </summary>
		[StringLaenge(120)]
        public string kdap_name
        {
            get
            {
                return _kdap_name;
            }
            set
            {
                CheckPropertyChanged("kdap_name", ref _kdap_name, ref value);
            }
        }
		[StringLaenge(50)]
        public string kdap_position
        {
            get
            {
                return _kdap_position;
            }
            set
            {
                CheckPropertyChanged("kdap_position", ref _kdap_position, ref value);
            }
        }
		[StringLaenge(80)]
        public string kdap_mail
        {
            get
            {
                return _kdap_mail;
            }
            set
            {
                CheckPropertyChanged("kdap_mail", ref _kdap_mail, ref value);
            }
        }
		[StringLaenge(16)]
        public string kdap_telefon
        {
            get
            {
                return _kdap_telefon;
            }
            set
            {
                CheckPropertyChanged("kdap_telefon", ref _kdap_telefon, ref value);
            }
        }
        public bool kdap_hauptansprechpartner
        {
            get
            {
                return _kdap_hauptansprechpartner;
            }
            set
            {
                // The name string must stay equal to the property name when the property is
                // renamed.
                CheckPropertyChanged("kdap_hauptansprechpartner", ref _kdap_hauptansprechpartner, ref value);
            }
        }
        public short kdap_editor
        {
            get
            {
                return _kdap_editor;
            }
            set
            {
                CheckPropertyChanged("kdap_editor", ref _kdap_editor, ref value);
            }
        }
        public System.DateTime kdap_editdat
        {
            get
            {
                return _kdap_editdat;
            }
            set
            {
                CheckPropertyChanged("kdap_editdat", ref _kdap_editdat, ref value);
            }
        }
        /// <summary>
        /// Nullable short, so null and 0 are different states.
        /// </summary>
        public short? kdap_deleditor
        {
            get
            {
                return _kdap_deleditor;
            }
            set
            {
                CheckPropertyChanged("kdap_deleditor", ref _kdap_deleditor, ref value);
            }
        }
        public System.DateTime? kdap_deldat
        {
            get
            {
                return _kdap_deldat;
            }
            set
            {
                CheckPropertyChanged("kdap_deldat", ref _kdap_deldat, ref value);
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
					// The bound column name is passed on unchanged.
					return ErmittleFehlermeldung(columnName, _Pruefung, this);
                }
            }
    }
}
