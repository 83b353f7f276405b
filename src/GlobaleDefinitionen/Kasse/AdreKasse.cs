/*
 * Holds the values of one record as properties named after their columns. Each property is backed
 * by a private field and is written only through the inherited CheckPropertyChanged, which gets
 * the property name and the field by ref. The base class learns the record's identity from
 * _ErmittleID, which uses adre_typ, adre_ansart and adre_key_adre, so adre_mandant and the other
 * columns play no part in it. Validation follows the IDataErrorInfo pattern: Error and the column
 * indexer both hand one shared AdreKassePruefung and this object to ErmittleFehlermeldung. Mandant
 * is a byte view over adre_mandant, so both names write the same field.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
	/// <summary>
	/// Derives from AbbildungBasis for identity and change handling, and implements IDataErrorInfo
	/// so a binding layer can ask for a record-wide message and a per-column message.
	/// </summary>
	public class AdreKasse : AbbildungBasis, IAbbildung, IDataErrorInfo
	{
		#region Konstruktor

		/// <summary>
		/// Leaves every field at its type default: strings are null, numbers are 0 and adre_editdat
		/// is DateTime.MinValue.
		/// </summary>
		public AdreKasse() {
		}

		/// <summary>
		/// Passes alternating name/value pairs to ErzeugeID and returns its dictionary. The values
		/// are read at call time, so a later call after any of the three key properties is set
		/// gives different pairs.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID
			(
				"adre_typ", adre_typ
				, "adre_ansart", adre_ansart
				, "adre_key_adre", adre_key_adre
			);
		}

		#endregion

		#region Properties

        /// <summary>
        /// These three overrides return an empty string whatever the data, and IgnoreDataMember
        /// keeps them out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen { get { return string.Empty; } }
        [IgnoreDataMember]
        public override object Schluessel { get { return string.Empty; } }
        [IgnoreDataMember]
        public override string Bezeichnung { get { return string.Empty; } }

		/// <summary>
		/// The getter narrows the int with an explicit cast. In an unchecked context only the low
		/// byte survives, so 300 reads back as 44; in a checked context such a value throws
		/// OverflowException. The setter widens the byte and goes through the adre_mandant setter,
		/// so the same change path runs.
		/// </summary>
		public byte Mandant
		{
			get { return (byte)adre_mandant; }
			set { adre_mandant = value; }
		}

		/// <summary>
		/// One of the three identity columns, with adre_ansart and adre_key_adre; setting it
		/// changes what _ErmittleID returns.
		/// </summary>
		public int adre_typ
        {
		    get { return _adre_typ; }
            set { CheckPropertyChanged("adre_typ", ref _adre_typ, ref value); }
        }

		public int adre_ansart
        {
		    get { return _adre_ansart; }
            set { CheckPropertyChanged("adre_ansart", ref _adre_ansart, ref value); }
        }

		public int adre_key_adre
        {
		    get { return _adre_key_adre; }
            set { CheckPropertyChanged("adre_key_adre", ref _adre_key_adre, ref value); }
        }

		public int adre_mandant
        {
		    get { return _adre_mandant; }
            set { CheckPropertyChanged("adre_mandant", ref _adre_mandant, ref value); }
        }

		[StringLaenge(3)]
		public string adre_land
        {
		    get { return _adre_land; }
            set { CheckPropertyChanged("adre_land", ref _adre_land, ref value); }
        }

		public string adre_memo
        {
		    get { return _adre_memo; }
            set { CheckPropertyChanged("adre_memo", ref _adre_memo, ref value); }
        }

		[StringLaenge(30)]
		public string adre_anrede
        {
		    get { return _adre_anrede; }
            set { CheckPropertyChanged("adre_anrede", ref _adre_anrede, ref value); }
        }

		[StringLaenge(60)]
		public string adre_name1
        {
		    get { return _adre_name1; }
            set { CheckPropertyChanged("adre_name1", ref _adre_name1, ref value); }
        }

		[StringLaenge(60)]
		public string adre_name2
        {
		    get { return _adre_name2; }
            set { CheckPropertyChanged("adre_name2", ref _adre_name2, ref value); }
        }

		[StringLaenge(30)]
		public string adre_strasse
        {
		    get { return _adre_strasse; }
            set { CheckPropertyChanged("adre_strasse", ref _adre_strasse, ref value); }
        }

		[StringLaenge(20)]
		public string adre_pofa
        {
		    get { return _adre_pofa; }
            set { CheckPropertyChanged("adre_pofa", ref _adre_pofa, ref value); }
        }

		[StringLaenge(8)]
		public string adre_plz
        {
		    get { return _adre_plz; }
            set { CheckPropertyChanged("adre_plz", ref _adre_plz, ref value); }
        }

		[StringLaenge(8)]
		public string adre_plzpofa
        {
		    get { return _adre_plzpofa; }
            set { CheckPropertyChanged("adre_plzpofa", ref _adre_plzpofa, ref value); }
        }

		[StringLaenge(30)]
		public string adre_ort
        {
		    get { return _adre_ort; }
            set { CheckPropertyChanged("adre_ort", ref _adre_ort, ref value); }
        }

		[StringLaenge(16)]
		public string adre_telefon
        {
		    get { return _adre_telefon; }
            set { CheckPropertyChanged("adre_telefon", ref _adre_telefon, ref value); }
        }

		[StringLaenge(16)]
		public string adre_telefax
        {
		    get { return _adre_telefax; }
            set { CheckPropertyChanged("adre_telefax", ref _adre_telefax, ref value); }
        }

		[StringLaenge(40)]
		public string adre_internet
        {
		    get { return _adre_internet; }
            set { CheckPropertyChanged("adre_internet", ref _adre_internet, ref value); }
        }

		[StringLaenge(80)]
		public string adre_email
        {
		    get { return _adre_email; }
            set { CheckPropertyChanged("adre_email", ref _adre_email, ref value); }
        }

		public int adre_editor
        {
		    get { return _adre_editor; }
            set { CheckPropertyChanged("adre_editor", ref _adre_editor, ref value); }
        }

		/// <summary>
		/// Non-nullable, so an unset edit timestamp reads DateTime.MinValue rather than null.
		/// </summary>
		public DateTime adre_editdat
        {
		    get { return _adre_editdat; }
            set { CheckPropertyChanged("adre_editdat", ref _adre_editdat, ref value); }
        }

		public decimal adre_anre
        {
		    get { return _adre_anre; }
            set { CheckPropertyChanged("adre_anre", ref _adre_anre, ref value); }
        }

		[StringLaenge(20)]
		public string adre_titel
        {
		    get { return _adre_titel; }
            set { CheckPropertyChanged("adre_titel", ref _adre_titel, ref value); }
        }

		[StringLaenge(15)]
		public string adre_infix
        {
		    get { return _adre_infix; }
            set { CheckPropertyChanged("adre_infix", ref _adre_infix, ref value); }
        }

		[StringLaenge(30)]
		public string adre_pofa_ort
        {
		    get { return _adre_pofa_ort; }
            set { CheckPropertyChanged("adre_pofa_ort", ref _adre_pofa_ort, ref value); }
        }

		[StringLaenge(15)]
		public string adre_hausnummer
        {
		    get { return _adre_hausnummer; }
            set { CheckPropertyChanged("adre_hausnummer", ref _adre_hausnummer, ref value); }
        }

		[StringLaenge(16)]
		public string adre_mobiltel
        {
		    get { return _adre_mobiltel; }
            set { CheckPropertyChanged("adre_mobiltel", ref _adre_mobiltel, ref value); }
        }

		[StringLaenge(15)]
		public string adre_initials
        {
		    get { return _adre_initials; }
            set { CheckPropertyChanged("adre_initials", ref _adre_initials, ref value); }
        }

		/// <summary>
		/// Stored as byte, so the type itself limits values to 0 through 255.
		/// </summary>
		public byte adre_kategorie
        {
		    get { return _adre_kategorie; }
            set { CheckPropertyChanged("adre_kategorie", ref _adre_kategorie, ref value); }
        }

		[StringLaenge(60)]
		public string adre_firma
        {
		    get { return _adre_firma; }
            set { CheckPropertyChanged("adre_firma", ref _adre_firma, ref value); }
        }

		[StringLaenge(60)]
		public string adre_firma2
        {
		    get { return _adre_firma2; }
            set { CheckPropertyChanged("adre_firma2", ref _adre_firma2, ref value); }
        }

		/// <summary>
		/// Record-wide message: passes an empty column name to the same ErmittleFehlermeldung call
		/// the indexer uses, so both run against one rule set.
		/// </summary>
		public string Error
		{
			 get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
		}

		// ReSharper disable UnusedParameter.Local
		public string this[string columnName]
		// ReSharper restore UnusedParameter.Local
		{
			// Per-column message. columnName is passed unchanged, together with the shared rule
			// object and this record.
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}

        /// <summary>
        /// Static and readonly, so one AdreKassePruefung is created with the type and shared by
        /// every instance, and any state it keeps is shared across records.
        /// </summary>
        private static readonly IPruefung _Pruefung = new AdreKassePruefung();

		// Private Felder
		private int _adre_typ;
		private int _adre_ansart;
		private int _adre_key_adre;
		private int _adre_mandant;
		/// <summary>
		/// String fields start as null, not as empty strings, until a value is assigned.
		/// </summary>
		private string _adre_land;
		private string _adre_memo;
		private string _adre_anrede;
		private string _adre_name1;
		private string _adre_name2;
		private string _adre_strasse;
		private string _adre_pofa;
		private string _adre_plz;
		private string _adre_plzpofa;
		private string _adre_ort;
		private string _adre_telefon;
		private string _adre_telefax;
		private string _adre_internet;
		private string _adre_email;
		private int _adre_editor;
		private DateTime _adre_editdat;
		private decimal _adre_anre;
		private string _adre_titel;
		private string _adre_infix;
		private string _adre_pofa_ort;
		private string _adre_hausnummer;
		private string _adre_mobiltel;
		private string _adre_initials;
		private byte _adre_kategorie;
		private string _adre_firma;
		private string _adre_firma2;

		#endregion
	}
}
