/*
 * Holds one row of the Kabp table as a mutable object. Each column has a private field and a
 * public property. Each property's setter passes the column name, the field by reference and the
 * new value to the base class's CheckPropertyChanged. Equals and GetHashCode cover every column
 * field, so two instances are equal only when all values match. The identity built in _ErmittleID
 * uses only five key columns. Validation runs through IDataErrorInfo: the Error property and the
 * per-column indexer both call ErmittleFehlermeldung with one static KabpPruefung instance. The
 * three IAbbildung overrides return empty strings and are kept out of data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse

{
	/// <summary>
	/// autogenerierte C#-Klasse für die Tabelle 'Kabp'
	/// </summary>
	public class Kabp : AbbildungBasis, IEquatable<Kabp>, IDataErrorInfo
	{
		#region Felder
		/// <summary>
		/// Each backing field belongs to exactly one public property below. Non-nullable value
		/// fields start at 0, false or DateTime.MinValue on a new instance, while strings and
		/// nullable fields start at null. Every one of these fields takes part in Equals and
		/// GetHashCode.
		/// </summary>
		private int _kabp_mandant;
		private int _kabp_key_fili;
		private int _kabp_kasse;
		private int _kabp_key_kast;
		private int _kabp_bonnr;
		private int _kabp_bonpos;
		private int _kabp_key_pers;
		private string _kabp_bezeichnung;
		private int _kabp_posart;
		private string _kabp_warengrp;
		private string _kabp_anr;
		private int? _kabp_erf_mand;
		private int? _kabp_key_agru;
		private int? _kabp_key_aaus;
		private int? _kabp_pos_ref;
		private string _kabp_groesse;
		private int? _kabp_menge;
		private decimal? _kabp_vk_soll;
		private decimal? _kabp_vk_akt;
		private string _kabp_rabatt;
		private decimal? _kabp_mwst;
		private decimal? _kabp_gesamt;
		private string _kabp_redgru;
		private string _kabp_reklgru;
		private bool _kabp_set;
		private string _kabp_eingabe;
		private int _kabp_status;
		private int? _kabp_fehler;
		private decimal? _kabp_rabatt_betrag;
		private decimal? _kabp_mwst_betrag;
		private DateTime? _kabp_datumbis;
		private string _kabp_memo1;
		private string _kabp_memo2;
		private int _kabp_editor;
		private DateTime _kabp_editdat;
		private decimal? _kabp_vkakt_hauswaer;
		private decimal? _kabp_vksoll_hauswaer;
		private int? _kabp_awal_key_fili;
		private int? _kabp_awal_kasse;
		private int? _kabp_awal_key_kast;
		private int? _kabp_awal_bonnr;
		private int? _kabp_awal_bonpos;
		private decimal? _kabp_agru_prwert;
		private string _kabp_agru_prae;
		private decimal _kabp_vk_ist;
		private decimal _kabp_vkist_hauswaer;
		private decimal _kabp_rundung;
		private decimal _kabp_rundung_mwst;
		private decimal _kabp_vkist_gesamt;
		private decimal _kabp_mwst_gesamt;
		private decimal _kabp_vk_vksoll;
		private bool _kabp_direktbuchung;
		private byte _kabp_zugabe;
		private int? _kabp_tbst_was;
		private int? _kabp_tbst_wo;
		private bool? _kabp_hat_ersatz;
		private string _kabp_retourennummer;
		private bool _kabp_lagerretoure;
		private bool _kabp_gwv;
		private short _kabp_mwst_typ;
		private decimal _kabp_basispreis;

		/// <summary>
		/// Created once when the type initializes and shared by every Kabp instance. Both
		/// IDataErrorInfo members pass it to ErmittleFehlermeldung, so any state it holds is shared
		/// across all rows.
		/// </summary>
		private static readonly IPruefung _Pruefung = new KabpPruefung();
		#endregion Felder

		#region IAbbildung
		/// <summary>
		/// IgnoreDataMember keeps these overrides out of DataContractSerializer output. Each one
		/// returns string.Empty whatever the row holds, so code that labels or sorts objects
		/// through Kennzeichen sees the same value for every Kabp, and comparing two of them yields
		/// 0.
		/// </summary>
		[IgnoreDataMember]
		public override IComparable Kennzeichen { get { return string.Empty; } }

		/// <summary>
		/// Empty for every instance as well; the key column values are gathered in _ErmittleID
		/// instead.
		/// </summary>
		[IgnoreDataMember]
		public override object Schluessel { get { return string.Empty; } }

		/// <summary>
		/// Not the same as kabp_bezeichnung: this override ignores that column and always returns
		/// an empty string.
		/// </summary>
		[IgnoreDataMember]
		public override string Bezeichnung { get { return string.Empty; } }
		#endregion IAbbildung

		#region IEquatable<Kabp>
		/// <summary>
		/// Equals wird dazu gebraucht, um eine Identität der Datenobjekte festzustellen.
		/// Muss in den abgeleiteten Datenklassen überschrieben werden, um auf die entsprechenden Identitätsfelder,
		/// beispielsweise die Primärschlüssel, zu prüfen.
		/// </summary>
		/// <param name="other">andere Instanz der selben Klasse</param>
		/// <returns>true, wenn die Instanzen identisch sind</returns>
		public bool Equals(Kabp other)
		{
			// A null argument is never equal, and the same reference returns true before any field
			// is compared.
			if (ReferenceEquals(null, other)) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			// Compares every column field, not just the key columns, so two copies of one row
			// differ as soon as any amount, memo or flag differs. Lifted == on nullable fields
			// treats null and null as equal but null and a value as unequal. string.Equals is
			// ordinal and null-safe. Decimal compares by value, so 1.0m equals 1.00m. DateTime
			// compares ticks only, so Kind is ignored.
			return _kabp_mandant == other._kabp_mandant 
				&& _kabp_key_fili == other._kabp_key_fili 
				&& _kabp_kasse == other._kabp_kasse 
				&& _kabp_key_kast == other._kabp_key_kast 
				&& _kabp_bonnr == other._kabp_bonnr 
				&& _kabp_bonpos == other._kabp_bonpos 
				&& _kabp_key_pers == other._kabp_key_pers 
				&& string.Equals(_kabp_bezeichnung, other._kabp_bezeichnung) 
				&& _kabp_posart == other._kabp_posart 
				&& string.Equals(_kabp_warengrp, other._kabp_warengrp) 
				&& string.Equals(_kabp_anr, other._kabp_anr) 
				&& _kabp_erf_mand == other._kabp_erf_mand 
				&& _kabp_key_agru == other._kabp_key_agru 
				&& _kabp_key_aaus == other._kabp_key_aaus 
				&& _kabp_pos_ref == other._kabp_pos_ref 
				&& string.Equals(_kabp_groesse, other._kabp_groesse) 
				&& _kabp_menge == other._kabp_menge 
				&& _kabp_vk_soll == other._kabp_vk_soll 
				&& _kabp_vk_akt == other._kabp_vk_akt 
				&& string.Equals(_kabp_rabatt, other._kabp_rabatt) 
				&& _kabp_mwst == other._kabp_mwst 
				&& _kabp_gesamt == other._kabp_gesamt 
				&& string.Equals(_kabp_redgru, other._kabp_redgru) 
				&& string.Equals(_kabp_reklgru, other._kabp_reklgru) 
				&& _kabp_set == other._kabp_set 
				&& string.Equals(_kabp_eingabe, other._kabp_eingabe) 
				&& _kabp_status == other._kabp_status 
				&& _kabp_fehler == other._kabp_fehler 
				&& _kabp_rabatt_betrag == other._kabp_rabatt_betrag 
				&& _kabp_mwst_betrag == other._kabp_mwst_betrag 
				&& _kabp_datumbis.Equals(other._kabp_datumbis) 
				&& string.Equals(_kabp_memo1, other._kabp_memo1) 
				&& string.Equals(_kabp_memo2, other._kabp_memo2) 
				&& _kabp_editor == other._kabp_editor 
				&& _kabp_editdat.Equals(other._kabp_editdat) 
				&& _kabp_vkakt_hauswaer == other._kabp_vkakt_hauswaer 
				&& _kabp_vksoll_hauswaer == other._kabp_vksoll_hauswaer 
				&& _kabp_awal_key_fili == other._kabp_awal_key_fili 
				&& _kabp_awal_kasse == other._kabp_awal_kasse 
				&& _kabp_awal_key_kast == other._kabp_awal_key_kast 
				&& _kabp_awal_bonnr == other._kabp_awal_bonnr 
				&& _kabp_awal_bonpos == other._kabp_awal_bonpos 
				&& _kabp_agru_prwert == other._kabp_agru_prwert 
				&& string.Equals(_kabp_agru_prae, other._kabp_agru_prae) 
				&& _kabp_vk_ist == other._kabp_vk_ist 
				&& _kabp_vkist_hauswaer == other._kabp_vkist_hauswaer 
				&& _kabp_rundung == other._kabp_rundung 
				&& _kabp_rundung_mwst == other._kabp_rundung_mwst 
				&& _kabp_vkist_gesamt == other._kabp_vkist_gesamt 
				&& _kabp_mwst_gesamt == other._kabp_mwst_gesamt 
				&& _kabp_vk_vksoll == other._kabp_vk_vksoll 
				&& _kabp_direktbuchung == other._kabp_direktbuchung 
				&& _kabp_zugabe == other._kabp_zugabe 
				&& _kabp_tbst_was == other._kabp_tbst_was 
				&& _kabp_tbst_wo == other._kabp_tbst_wo 
				&& _kabp_hat_ersatz == other._kabp_hat_ersatz 
				&& string.Equals(_kabp_retourennummer, other._kabp_retourennummer) 
				&& _kabp_lagerretoure == other._kabp_lagerretoure 
				&& _kabp_gwv == other._kabp_gwv 
				&& _kabp_mwst_typ == other._kabp_mwst_typ 
				&& _kabp_basispreis == other._kabp_basispreis;
		}

		#region .NET
		/// <summary>
		/// Equals wird anstelle des == - Vergleichs benutzt.
		/// Muss ebenfalls in den abgeleiteten Datenklassen überschrieben werden, um die entsprechenden
		/// Identitätsfelder zu prüfen.
		/// </summary>
		/// <param name="obj">anderes Objekt</param>
		/// <returns>true, wenn otherObject identisch ist</returns>
		public override bool Equals(object obj)
		{
			// Untyped entry point used by collections, object.Equals and the operators. Null and
			// same-reference are handled first, as in the typed overload.
			if (ReferenceEquals(null, obj)) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			// The runtime types must match exactly, so an instance of a class derived from Kabp is
			// never equal to a plain Kabp here, even with identical fields. This check is also
			// what makes the cast in the next line always succeed.
			if (obj.GetType() != this.GetType()) { return false; }
			return Equals((Kabp)obj);
		}

		/// <summary>
		/// GetHashCode sollte zum Equals konsistent überschrieben werden.
		/// Wird insbesondere bei der Darstellung der POCO-Objekte in der View benutzt,
		/// wenn diese in einem Dictionary (Hashtable) gespeichert werden.
		/// </summary>
		public override int GetHashCode()
		{
			// Starts from kabp_mandant and folds in every field that Equals compares: the running
			// value is multiplied by 397 and XOR-ed with the next field's hash, so equal objects
			// always get equal codes. Example: mandant 1, key_fili 2 and kasse 3 give 1, then 397
			// ^ 2 = 399, then 399 * 397 = 158403 and 158403 ^ 3 = 158400. With real data the
			// multiplications overflow and wrap around in C#'s default unchecked context.
			var hashCode = _kabp_mandant;
			hashCode = (hashCode * 397) ^ (_kabp_key_fili);
			hashCode = (hashCode * 397) ^ (_kabp_kasse);
			hashCode = (hashCode * 397) ^ (_kabp_key_kast);
			hashCode = (hashCode * 397) ^ (_kabp_bonnr);
			hashCode = (hashCode * 397) ^ (_kabp_bonpos);
			hashCode = (hashCode * 397) ^ (_kabp_key_pers);
			// A null string contributes 0. String hash codes are not guaranteed to stay the same
			// across processes, so the result must not be stored or compared between runs.
			hashCode = (hashCode * 397) ^ (_kabp_bezeichnung != null ? _kabp_bezeichnung.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_posart);
			hashCode = (hashCode * 397) ^ (_kabp_warengrp != null ? _kabp_warengrp.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_anr != null ? _kabp_anr.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_erf_mand != null ? _kabp_erf_mand.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_key_agru != null ? _kabp_key_agru.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_key_aaus != null ? _kabp_key_aaus.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_pos_ref != null ? _kabp_pos_ref.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_groesse != null ? _kabp_groesse.GetHashCode() : 0);
			// kabp_menge null and kabp_menge 0 both contribute 0 here, while Equals tells them
			// apart. This is allowed, because equal hash codes need not mean equal objects.
			hashCode = (hashCode * 397) ^ (_kabp_menge != null ? _kabp_menge.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_vk_soll != null ? _kabp_vk_soll.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_vk_akt != null ? _kabp_vk_akt.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_rabatt != null ? _kabp_rabatt.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_mwst != null ? _kabp_mwst.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_gesamt != null ? _kabp_gesamt.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_redgru != null ? _kabp_redgru.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_reklgru != null ? _kabp_reklgru.GetHashCode() : 0);
			// bool.GetHashCode gives 1 for true and 0 for false.
			hashCode = (hashCode * 397) ^ (_kabp_set.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_eingabe != null ? _kabp_eingabe.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_status);
			hashCode = (hashCode * 397) ^ (_kabp_fehler != null ? _kabp_fehler.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_rabatt_betrag != null ? _kabp_rabatt_betrag.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_mwst_betrag != null ? _kabp_mwst_betrag.GetHashCode() : 0);
			// Nullable.GetHashCode returns 0 when no date is set, which matches the explicit null
			// checks used for the other nullable fields.
			hashCode = (hashCode * 397) ^ (_kabp_datumbis.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_memo1 != null ? _kabp_memo1.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_memo2 != null ? _kabp_memo2.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_editor);
			hashCode = (hashCode * 397) ^ (_kabp_editdat.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_vkakt_hauswaer != null ? _kabp_vkakt_hauswaer.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_vksoll_hauswaer != null ? _kabp_vksoll_hauswaer.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_awal_key_fili != null ? _kabp_awal_key_fili.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_awal_kasse != null ? _kabp_awal_kasse.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_awal_key_kast != null ? _kabp_awal_key_kast.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_awal_bonnr != null ? _kabp_awal_bonnr.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_awal_bonpos != null ? _kabp_awal_bonpos.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_agru_prwert != null ? _kabp_agru_prwert.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_agru_prae != null ? _kabp_agru_prae.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_vk_ist.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_vkist_hauswaer.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_rundung.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_rundung_mwst.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_vkist_gesamt.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_mwst_gesamt.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_vk_vksoll.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_direktbuchung.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_zugabe.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_tbst_was != null ? _kabp_tbst_was.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_tbst_wo != null ? _kabp_tbst_wo.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_hat_ersatz != null ? _kabp_hat_ersatz.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_retourennummer != null ? _kabp_retourennummer.GetHashCode() : 0);
			hashCode = (hashCode * 397) ^ (_kabp_lagerretoure.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_gwv.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_mwst_typ.GetHashCode());
			hashCode = (hashCode * 397) ^ (_kabp_basispreis.GetHashCode());
			// Every mutable field is mixed in. Changing any property after the object has been
			// stored as a key in a Dictionary or HashSet therefore changes its hash, and lookups
			// can no longer find that entry.
			return hashCode;
		}

		/// <summary>
		/// Static object.Equals(left, right) returns true for two nulls or the same reference and
		/// false when only one side is null. Otherwise it calls the overridden Equals(object) on
		/// left, which runs the exact-type check and then the field comparison. So x == null works
		/// without a NullReferenceException.
		/// </summary>
		public static bool operator ==(Kabp left, Kabp right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Negation of the same call chain, so == and != can never both be true for one pair.
		/// </summary>
		public static bool operator !=(Kabp left, Kabp right)
		{
			return !Equals(left, right);
		}
		#endregion .NET
		#endregion IEquatable<Kabp>
		/// <summary>
		/// Builds the row's identity from name/value pairs of only five columns, read through the
		/// public properties. kabp_mandant and all non-key columns are left out. Two objects that
		/// differ only in kabp_menge therefore pass the same five pairs to ErzeugeID, although
		/// Equals says they differ.
		/// </summary>
		protected override Dictionary<string, object> _ErmittleID()
		{
			return base.ErzeugeID("kabp_key_fili", kabp_key_fili, "kabp_kasse", kabp_kasse, "kabp_key_kast", kabp_key_kast, "kabp_bonnr", kabp_bonnr, "kabp_bonpos", kabp_bonpos);
		}

		#region Methoden
        /// <summary>
        /// Byte view of kabp_mandant. The getter narrows with an explicit cast, which in the
        /// default unchecked context keeps only the low 8 bits: 300 reads back as 44 and 256 as 0,
        /// so only 0 to 255 round-trip. The setter widens the byte and goes through the
        /// kabp_mandant setter, so the same CheckPropertyChanged call with the name "kabp_mandant"
        /// applies.
        /// </summary>
        public byte Mandant
        {
            get { return (byte)kabp_mandant; }
            set { kabp_mandant = value; }
        }
		#endregion Methoden

		#region Eigenschaften
        /// <summary>
        /// Every property follows this pattern: the getter returns the backing field directly, and
        /// the setter passes the column name as a string literal together with the field by
        /// reference. Renaming a property therefore means updating that literal by hand to keep the
        /// name passed to CheckPropertyChanged in step.
        /// </summary>
        public int kabp_mandant
		{
			get { return _kabp_mandant; }
			set { CheckPropertyChanged("kabp_mandant", ref _kabp_mandant, ref value); }
		}

        /// <summary>
        /// kabp_key_fili, kabp_kasse, kabp_key_kast, kabp_bonnr and kabp_bonpos are the five
        /// columns _ErmittleID uses as the identity; kabp_mandant above is not among them.
        /// </summary>
        public int kabp_key_fili
		{
			get { return _kabp_key_fili; }
			set { CheckPropertyChanged("kabp_key_fili", ref _kabp_key_fili, ref value); }
		}

        public int kabp_kasse
		{
			get { return _kabp_kasse; }
			set { CheckPropertyChanged("kabp_kasse", ref _kabp_kasse, ref value); }
		}

        public int kabp_key_kast
		{
			get { return _kabp_key_kast; }
			set { CheckPropertyChanged("kabp_key_kast", ref _kabp_key_kast, ref value); }
		}

        public int kabp_bonnr
		{
			get { return _kabp_bonnr; }
			set { CheckPropertyChanged("kabp_bonnr", ref _kabp_bonnr, ref value); }
		}

        public int kabp_bonpos
		{
			get { return _kabp_bonpos; }
			set { CheckPropertyChanged("kabp_bonpos", ref _kabp_bonpos, ref value); }
		}

        public int kabp_key_pers
		{
			get { return _kabp_key_pers; }
			set { CheckPropertyChanged("kabp_key_pers", ref _kabp_key_pers, ref value); }
		}

		/// <summary>
		/// The StringLaenge values are attributes only. The getter and setter shown here neither
		/// shorten nor reject a longer string; the setter passes it to CheckPropertyChanged as
		/// given.
		/// </summary>
		[StringLaenge(20)]
        public string kabp_bezeichnung
		{
			get { return _kabp_bezeichnung; }
			set { CheckPropertyChanged("kabp_bezeichnung", ref _kabp_bezeichnung, ref value); }
		}

        public int kabp_posart
		{
			get { return _kabp_posart; }
			set { CheckPropertyChanged("kabp_posart", ref _kabp_posart, ref value); }
		}

		[StringLaenge(6)]
        public string kabp_warengrp
		{
			get { return _kabp_warengrp; }
			set { CheckPropertyChanged("kabp_warengrp", ref _kabp_warengrp, ref value); }
		}

		[StringLaenge(16)]
        public string kabp_anr
		{
			get { return _kabp_anr; }
			set { CheckPropertyChanged("kabp_anr", ref _kabp_anr, ref value); }
		}

        /// <summary>
        /// Nullable columns start as null on a new instance, and Equals treats null and 0 as
        /// different values for them.
        /// </summary>
        public int? kabp_erf_mand
		{
			get { return _kabp_erf_mand; }
			set { CheckPropertyChanged("kabp_erf_mand", ref _kabp_erf_mand, ref value); }
		}

        public int? kabp_key_agru
		{
			get { return _kabp_key_agru; }
			set { CheckPropertyChanged("kabp_key_agru", ref _kabp_key_agru, ref value); }
		}

        public int? kabp_key_aaus
		{
			get { return _kabp_key_aaus; }
			set { CheckPropertyChanged("kabp_key_aaus", ref _kabp_key_aaus, ref value); }
		}

        public int? kabp_pos_ref
		{
			get { return _kabp_pos_ref; }
			set { CheckPropertyChanged("kabp_pos_ref", ref _kabp_pos_ref, ref value); }
		}

		/// <summary>
		/// die einzelnen Größenangaben sind mit ' getrennt
		/// </summary>
		[StringLaenge(4)]
        public string kabp_groesse
		{
			get { return _kabp_groesse; }
			set { CheckPropertyChanged("kabp_groesse", ref _kabp_groesse, ref value); }
		}

        public int? kabp_menge
		{
			get { return _kabp_menge; }
			set { CheckPropertyChanged("kabp_menge", ref _kabp_menge, ref value); }
		}

        /// <summary>
        /// kabp_vk_soll and kabp_vk_akt are nullable, unlike kabp_vk_ist and the later decimal
        /// columns. Code that reads them must handle null, for example with GetValueOrDefault(),
        /// because .Value throws when no value is set.
        /// </summary>
        public decimal? kabp_vk_soll
		{
			get { return _kabp_vk_soll; }
			set { CheckPropertyChanged("kabp_vk_soll", ref _kabp_vk_soll, ref value); }
		}

        public decimal? kabp_vk_akt
		{
			get { return _kabp_vk_akt; }
			set { CheckPropertyChanged("kabp_vk_akt", ref _kabp_vk_akt, ref value); }
		}

		/// <summary>
		/// kabp_rabatt is a string column, while kabp_rabatt_betrag is a separate decimal. This
		/// class neither derives one from the other nor keeps them in step.
		/// </summary>
		[StringLaenge(20)]
        public string kabp_rabatt
		{
			get { return _kabp_rabatt; }
			set { CheckPropertyChanged("kabp_rabatt", ref _kabp_rabatt, ref value); }
		}

        public decimal? kabp_mwst
		{
			get { return _kabp_mwst; }
			set { CheckPropertyChanged("kabp_mwst", ref _kabp_mwst, ref value); }
		}

        public decimal? kabp_gesamt
		{
			get { return _kabp_gesamt; }
			set { CheckPropertyChanged("kabp_gesamt", ref _kabp_gesamt, ref value); }
		}

		[StringLaenge(3)]
        public string kabp_redgru
		{
			get { return _kabp_redgru; }
			set { CheckPropertyChanged("kabp_redgru", ref _kabp_redgru, ref value); }
		}

		[StringLaenge(3)]
        public string kabp_reklgru
		{
			get { return _kabp_reklgru; }
			set { CheckPropertyChanged("kabp_reklgru", ref _kabp_reklgru, ref value); }
		}

		/// <summary>
		/// bei einem Set-Kopfartikel ist dem Feld der Wert T zuzuweisen, bei allen anderen F
		/// </summary>
        public bool kabp_set
		{
			get { return _kabp_set; }
			set { CheckPropertyChanged("kabp_set", ref _kabp_set, ref value); }
		}

		/// <summary>
		/// hier wird hinterlegt, ob die Position wegen dem Ausweis in der Datenbank nicht störenten LEER-Werten von der DLL bei der Zwischenspeicherung
		/// um eine Angabe ergänzt wurde, also ob diese Angabe manuell oder automatisch erfolgt ist.
		/// </summary>
		[StringLaenge(30)]
        public string kabp_eingabe
		{
			get { return _kabp_eingabe; }
			set { CheckPropertyChanged("kabp_eingabe", ref _kabp_eingabe, ref value); }
		}

        public int kabp_status
		{
			get { return _kabp_status; }
			set { CheckPropertyChanged("kabp_status", ref _kabp_status, ref value); }
		}

        public int? kabp_fehler
		{
			get { return _kabp_fehler; }
			set { CheckPropertyChanged("kabp_fehler", ref _kabp_fehler, ref value); }
		}

        public decimal? kabp_rabatt_betrag
		{
			get { return _kabp_rabatt_betrag; }
			set { CheckPropertyChanged("kabp_rabatt_betrag", ref _kabp_rabatt_betrag, ref value); }
		}

        public decimal? kabp_mwst_betrag
		{
			get { return _kabp_mwst_betrag; }
			set { CheckPropertyChanged("kabp_mwst_betrag", ref _kabp_mwst_betrag, ref value); }
		}

        public DateTime? kabp_datumbis
		{
			get { return _kabp_datumbis; }
			set { CheckPropertyChanged("kabp_datumbis", ref _kabp_datumbis, ref value); }
		}

		/// <summary>
		/// memo1 and memo2 take part in the ordinal comparison in Equals. Two rows that differ only
		/// in letter case or trailing spaces in a memo are therefore unequal.
		/// </summary>
		[StringLaenge(254)]
        public string kabp_memo1
		{
			get { return _kabp_memo1; }
			set { CheckPropertyChanged("kabp_memo1", ref _kabp_memo1, ref value); }
		}

		[StringLaenge(254)]
        public string kabp_memo2
		{
			get { return _kabp_memo2; }
			set { CheckPropertyChanged("kabp_memo2", ref _kabp_memo2, ref value); }
		}

        public int kabp_editor
		{
			get { return _kabp_editor; }
			set { CheckPropertyChanged("kabp_editor", ref _kabp_editor, ref value); }
		}

        /// <summary>
        /// kabp_editor and kabp_editdat are part of Equals and GetHashCode. Re-reading a row after
        /// a later edit yields an object that no longer equals the earlier copy, even if no other
        /// column changed.
        /// </summary>
        public DateTime kabp_editdat
		{
			get { return _kabp_editdat; }
			set { CheckPropertyChanged("kabp_editdat", ref _kabp_editdat, ref value); }
		}

        public decimal? kabp_vkakt_hauswaer
		{
			get { return _kabp_vkakt_hauswaer; }
			set { CheckPropertyChanged("kabp_vkakt_hauswaer", ref _kabp_vkakt_hauswaer, ref value); }
		}

        public decimal? kabp_vksoll_hauswaer
		{
			get { return _kabp_vksoll_hauswaer; }
			set { CheckPropertyChanged("kabp_vksoll_hauswaer", ref _kabp_vksoll_hauswaer, ref value); }
		}

		/// <summary>
		/// bei der normalen Restauration handelt es es sich hier stets um den Standort der POS, bei der POS-Hauptstelle auch davon abweichend
		/// </summary>
        public int? kabp_awal_key_fili
		{
			get { return _kabp_awal_key_fili; }
			set { CheckPropertyChanged("kabp_awal_key_fili", ref _kabp_awal_key_fili, ref value); }
		}

		/// <summary>
		/// bei der Direktbuchung wird diese Zahl nicht mit der Kassennummer übereinstimmen, also nicht die der POS entsprechen
		/// </summary>
        public int? kabp_awal_kasse
		{
			get { return _kabp_awal_kasse; }
			set { CheckPropertyChanged("kabp_awal_kasse", ref _kabp_awal_kasse, ref value); }
		}

        /// <summary>
        /// The kabp_awal_* columns have the same shape as the five identity columns of _ErmittleID.
        /// They are nullable and not part of the identity; they take part only in Equals and
        /// GetHashCode.
        /// </summary>
        public int? kabp_awal_key_kast
		{
			get { return _kabp_awal_key_kast; }
			set { CheckPropertyChanged("kabp_awal_key_kast", ref _kabp_awal_key_kast, ref value); }
		}

        public int? kabp_awal_bonnr
		{
			get { return _kabp_awal_bonnr; }
			set { CheckPropertyChanged("kabp_awal_bonnr", ref _kabp_awal_bonnr, ref value); }
		}

        public int? kabp_awal_bonpos
		{
			get { return _kabp_awal_bonpos; }
			set { CheckPropertyChanged("kabp_awal_bonpos", ref _kabp_awal_bonpos, ref value); }
		}

        public decimal? kabp_agru_prwert
		{
			get { return _kabp_agru_prwert; }
			set { CheckPropertyChanged("kabp_agru_prwert", ref _kabp_agru_prwert, ref value); }
		}

		[StringLaenge(3)]
        public string kabp_agru_prae
		{
			get { return _kabp_agru_prae; }
			set { CheckPropertyChanged("kabp_agru_prae", ref _kabp_agru_prae, ref value); }
		}

        /// <summary>
        /// kabp_vk_ist through kabp_vk_vksoll are non-nullable decimals, so a new instance holds 0m
        /// in each rather than null. No setter here computes one from another; kabp_vkist_gesamt,
        /// for example, is stored exactly as set, not summed from other fields.
        /// </summary>
        public decimal kabp_vk_ist
		{
			get { return _kabp_vk_ist; }
			set { CheckPropertyChanged("kabp_vk_ist", ref _kabp_vk_ist, ref value); }
		}

        public decimal kabp_vkist_hauswaer
		{
			get { return _kabp_vkist_hauswaer; }
			set { CheckPropertyChanged("kabp_vkist_hauswaer", ref _kabp_vkist_hauswaer, ref value); }
		}

        public decimal kabp_rundung
		{
			get { return _kabp_rundung; }
			set { CheckPropertyChanged("kabp_rundung", ref _kabp_rundung, ref value); }
		}

        public decimal kabp_rundung_mwst
		{
			get { return _kabp_rundung_mwst; }
			set { CheckPropertyChanged("kabp_rundung_mwst", ref _kabp_rundung_mwst, ref value); }
		}

        public decimal kabp_vkist_gesamt
		{
			get { return _kabp_vkist_gesamt; }
			set { CheckPropertyChanged("kabp_vkist_gesamt", ref _kabp_vkist_gesamt, ref value); }
		}

        public decimal kabp_mwst_gesamt
		{
			get { return _kabp_mwst_gesamt; }
			set { CheckPropertyChanged("kabp_mwst_gesamt", ref _kabp_mwst_gesamt, ref value); }
		}

        public decimal kabp_vk_vksoll
		{
			get { return _kabp_vk_vksoll; }
			set { CheckPropertyChanged("kabp_vk_vksoll", ref _kabp_vk_vksoll, ref value); }
		}

        /// <summary>
        /// Stored independently. This class does not compare it with kabp_kasse or kabp_awal_kasse.
        /// </summary>
        public bool kabp_direktbuchung
		{
			get { return _kabp_direktbuchung; }
			set { CheckPropertyChanged("kabp_direktbuchung", ref _kabp_direktbuchung, ref value); }
		}

        /// <summary>
        /// byte column, so only 0 to 255 fit. byte.GetHashCode returns the value itself, so the
        /// value enters the hash unchanged.
        /// </summary>
        public byte kabp_zugabe
		{
			get { return _kabp_zugabe; }
			set { CheckPropertyChanged("kabp_zugabe", ref _kabp_zugabe, ref value); }
		}

		/// <summary>
		/// falls der Artikel einen Kindartikel zugeordnet hat, wird hier seine PRIY-Nr. eingetragen
		/// </summary>
        public int? kabp_tbst_was
		{
			get { return _kabp_tbst_was; }
			set { CheckPropertyChanged("kabp_tbst_was", ref _kabp_tbst_was, ref value); }
		}

		/// <summary>
		/// falls der Artikel ein Kindartikel ist und der Elterndatensatz von einem anderen Mandanten ist als er selbst, wird hier die Mandantennr. des Elternartikels eingetragen
		/// </summary>
        public int? kabp_tbst_wo
		{
			get { return _kabp_tbst_wo; }
			set { CheckPropertyChanged("kabp_tbst_wo", ref _kabp_tbst_wo, ref value); }
		}

        /// <summary>
        /// Three states: null, false and true. The hash folds in null and false both as 0, while
        /// Equals keeps them apart.
        /// </summary>
        public bool? kabp_hat_ersatz
		{
			get { return _kabp_hat_ersatz; }
			set { CheckPropertyChanged("kabp_hat_ersatz", ref _kabp_hat_ersatz, ref value); }
		}

		/// <summary>
		/// wird ermittelt, wenn der Aritkel als Rückgabe scanniert wird
		/// </summary>
		[StringLaenge(100)]
        public string kabp_retourennummer
		{
			get { return _kabp_retourennummer; }
			set { CheckPropertyChanged("kabp_retourennummer", ref _kabp_retourennummer, ref value); }
		}

        public bool kabp_lagerretoure
		{
			get { return _kabp_lagerretoure; }
			set { CheckPropertyChanged("kabp_lagerretoure", ref _kabp_lagerretoure, ref value); }
		}

        public bool kabp_gwv
		{
			get { return _kabp_gwv; }
			set { CheckPropertyChanged("kabp_gwv", ref _kabp_gwv, ref value); }
		}

        /// <summary>
        /// kabp_mwst_typ is a separate column from kabp_mwst, kabp_mwst_betrag and
        /// kabp_mwst_gesamt, and nothing in this class keeps them consistent with each other.
        /// </summary>
        public short kabp_mwst_typ
		{
			get { return _kabp_mwst_typ; }
			set { CheckPropertyChanged("kabp_mwst_typ", ref _kabp_mwst_typ, ref value); }
		}

		/// <summary>
		/// Hier liegt der Stammpreis der im Artikelstamm ist. Nach kabp_vk_soll wird der kabp_basispreis für die Berechnung von Aktionspreisen benutzt. 
		/// </summary>
        public decimal kabp_basispreis
		{
			get { return _kabp_basispreis; }
			set { CheckPropertyChanged("kabp_basispreis", ref _kabp_basispreis, ref value); }
		}

		#endregion Eigenschaften

        #region IDataErrorInfo Member

        /// <summary>
        /// Ermittelt die aggregierte Fehlermeldungskette.
        /// </summary>
        public string Error
        {
            // Same call as the indexer below, only with string.Empty instead of a column name.
            // This property stores nothing itself, so each read goes back to ErmittleFehlermeldung
            // with the current property values.
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        /// <summary>
        /// Ermittelt die Fehlermeldung je Feld.
        /// </summary>
        /// <param name="columnName">Name des Feldes für die Ermittlung der Fehlermeldungen</param>
        /// <returns>
        /// Fehlermeldung des Feldes, wenn dieses ungültig ist.
        /// </returns>
        public string this[string columnName]
        {
            // Bindings that use IDataErrorInfo, such as WPF with ValidatesOnDataErrors, call this
            // indexer with the bound property name, for example "kabp_menge". Those names match
            // the column literals that the setters pass to CheckPropertyChanged.
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }

        #endregion IDataErrorInfo Member
    }
}
