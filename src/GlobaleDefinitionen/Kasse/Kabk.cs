/*
 * Holds one record as column-named properties backed by private fields, each written through the
 * inherited CheckPropertyChanged with its own name. The identity for the base class combines
 * kabk_key_fili, kabk_kasse, kabk_key_kast and kabk_bonnr; all other columns, including
 * kabk_mandant, kabk_key_fili2 and kabk_bonnr2, stay outside it. Non-nullable amounts, dates and
 * flags start at 0, DateTime.MinValue and false, while nullable ones start at null. Validation
 * runs through IDataErrorInfo: Error and the indexer hand one shared KabkPruefung and this object
 * to ErmittleFehlermeldung. Mandant is a byte view over kabk_mandant.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
	/// <summary>
	/// Derives from AbbildungBasis for identity and change handling, and implements IDataErrorInfo
	/// for record-wide and per-column messages.
	/// </summary>
	public class Kabk : AbbildungBasis, IAbbildung, IDataErrorInfo
	{
		#region Konstruktor

		public Kabk() {
		}

		/// <summary>
		/// Four name/value pairs make up the identity, read at call time. Two records with the same
		/// four values give the same pairs even if every other column differs.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID
			(
				"kabk_key_fili", kabk_key_fili
				, "kabk_kasse", kabk_kasse
				, "kabk_key_kast", kabk_key_kast
				, "kabk_bonnr", kabk_bonnr
			);
		}

		#endregion

		#region Properties

        /// <summary>
        /// Return empty strings whatever the data, and IgnoreDataMember excludes them from
        /// data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public override IComparable Kennzeichen { get { return string.Empty; } }
        [IgnoreDataMember]
        public override object Schluessel { get { return string.Empty; } }
        [IgnoreDataMember]
        public override string Bezeichnung { get { return string.Empty; } }

		/// <summary>
		/// Explicit int-to-byte cast: unchecked, only the low byte remains, so 257 reads as 1;
		/// checked, it throws. The setter widens the byte and goes through the kabk_mandant setter.
		/// </summary>
		public byte Mandant
		{
			get { return (byte)kabk_mandant; }
			set { kabk_mandant = value; }
		}

		public int kabk_mandant
        {
		    get { return _kabk_mandant; }
            set { CheckPropertyChanged("kabk_mandant", ref _kabk_mandant, ref value); }
        }

		public int kabk_key_fili
        {
		    get { return _kabk_key_fili; }
            set { CheckPropertyChanged("kabk_key_fili", ref _kabk_key_fili, ref value); }
        }

		public int kabk_kasse
        {
		    get { return _kabk_kasse; }
            set { CheckPropertyChanged("kabk_kasse", ref _kabk_kasse, ref value); }
        }

		public int kabk_key_kast
        {
		    get { return _kabk_key_kast; }
            set { CheckPropertyChanged("kabk_key_kast", ref _kabk_key_kast, ref value); }
        }

		public int kabk_bonnr
        {
		    get { return _kabk_bonnr; }
            set { CheckPropertyChanged("kabk_bonnr", ref _kabk_bonnr, ref value); }
        }

		public int kabk_bonart
        {
		    get { return _kabk_bonart; }
            set { CheckPropertyChanged("kabk_bonart", ref _kabk_bonart, ref value); }
        }

		[StringLaenge(10)]
		public string kabk_rechnr
        {
		    get { return _kabk_rechnr; }
            set { CheckPropertyChanged("kabk_rechnr", ref _kabk_rechnr, ref value); }
        }

		/// <summary>
		/// Nullable, so a record without this value holds null instead of 0.
		/// </summary>
		public int? kabk_key_kund
        {
		    get { return _kabk_key_kund; }
            set { CheckPropertyChanged("kabk_key_kund", ref _kabk_key_kund, ref value); }
        }

		public int kabk_key_pers
        {
		    get { return _kabk_key_pers; }
            set { CheckPropertyChanged("kabk_key_pers", ref _kabk_key_pers, ref value); }
        }

		[StringLaenge(3)]
		public string kabk_redgru
        {
		    get { return _kabk_redgru; }
            set { CheckPropertyChanged("kabk_redgru", ref _kabk_redgru, ref value); }
        }

		/// <summary>
		/// A bool defaults to false, so a new instance reads as false until it is set.
		/// </summary>
		public bool kabk_schulungsmodus
        {
		    get { return _kabk_schulungsmodus; }
            set { CheckPropertyChanged("kabk_schulungsmodus", ref _kabk_schulungsmodus, ref value); }
        }

		public int kabk_positionen
        {
		    get { return _kabk_positionen; }
            set { CheckPropertyChanged("kabk_positionen", ref _kabk_positionen, ref value); }
        }

		/// <summary>
		/// Non-nullable, so a new instance holds 0 here, while kabk_offen below stays null until it
		/// is set.
		/// </summary>
		public decimal kabk_bonsumme
        {
		    get { return _kabk_bonsumme; }
            set { CheckPropertyChanged("kabk_bonsumme", ref _kabk_bonsumme, ref value); }
        }

		public decimal? kabk_offen
        {
		    get { return _kabk_offen; }
            set { CheckPropertyChanged("kabk_offen", ref _kabk_offen, ref value); }
        }

		public decimal kabk_bonendsumme
        {
		    get { return _kabk_bonendsumme; }
            set { CheckPropertyChanged("kabk_bonendsumme", ref _kabk_bonendsumme, ref value); }
        }

		[StringLaenge(20)]
		public string kabk_bonrabatt
        {
		    get { return _kabk_bonrabatt; }
            set { CheckPropertyChanged("kabk_bonrabatt", ref _kabk_bonrabatt, ref value); }
        }

		public int? kabk_zahlungspos
        {
		    get { return _kabk_zahlungspos; }
            set { CheckPropertyChanged("kabk_zahlungspos", ref _kabk_zahlungspos, ref value); }
        }

		public int kabk_gruppiert
        {
		    get { return _kabk_gruppiert; }
            set { CheckPropertyChanged("kabk_gruppiert", ref _kabk_gruppiert, ref value); }
        }

		/// <summary>
		/// Non-nullable DateTime, so an unset date reads DateTime.MinValue.
		/// </summary>
		public DateTime kabk_datum
        {
		    get { return _kabk_datum; }
            set { CheckPropertyChanged("kabk_datum", ref _kabk_datum, ref value); }
        }

		public int kabk_status
        {
		    get { return _kabk_status; }
            set { CheckPropertyChanged("kabk_status", ref _kabk_status, ref value); }
        }

		public decimal? kabk_rabatt_betrag
        {
		    get { return _kabk_rabatt_betrag; }
            set { CheckPropertyChanged("kabk_rabatt_betrag", ref _kabk_rabatt_betrag, ref value); }
        }

		/// <summary>
		/// kabk_key_fili2 and kabk_bonnr2 are nullable and not part of the identity, which uses
		/// only kabk_key_fili and kabk_bonnr.
		/// </summary>
		public int? kabk_key_fili2
        {
		    get { return _kabk_key_fili2; }
            set { CheckPropertyChanged("kabk_key_fili2", ref _kabk_key_fili2, ref value); }
        }

		public int? kabk_bonnr2
        {
		    get { return _kabk_bonnr2; }
            set { CheckPropertyChanged("kabk_bonnr2", ref _kabk_bonnr2, ref value); }
        }

		public int? kabk_ansart
        {
		    get { return _kabk_ansart; }
            set { CheckPropertyChanged("kabk_ansart", ref _kabk_ansart, ref value); }
        }

		public int? kabk_bank
        {
		    get { return _kabk_bank; }
            set { CheckPropertyChanged("kabk_bank", ref _kabk_bank, ref value); }
        }

		[StringLaenge(2)]
		public string kabk_wetter
        {
		    get { return _kabk_wetter; }
            set { CheckPropertyChanged("kabk_wetter", ref _kabk_wetter, ref value); }
        }

		[StringLaenge(254)]
		public string kabk_memo1
        {
		    get { return _kabk_memo1; }
            set { CheckPropertyChanged("kabk_memo1", ref _kabk_memo1, ref value); }
        }

		[StringLaenge(254)]
		public string kabk_memo2
        {
		    get { return _kabk_memo2; }
            set { CheckPropertyChanged("kabk_memo2", ref _kabk_memo2, ref value); }
        }

		public int kabk_editor
        {
		    get { return _kabk_editor; }
            set { CheckPropertyChanged("kabk_editor", ref _kabk_editor, ref value); }
        }

		/// <summary>
		/// Non-nullable like kabk_editor, so on a new instance the edit data reads 0 and
		/// DateTime.MinValue.
		/// </summary>
		public DateTime kabk_editdat
        {
		    get { return _kabk_editdat; }
            set { CheckPropertyChanged("kabk_editdat", ref _kabk_editdat, ref value); }
        }

		public int? kabk_key_kdap
        {
		    get { return _kabk_key_kdap; }
            set { CheckPropertyChanged("kabk_key_kdap", ref _kabk_key_kdap, ref value); }
        }

		/// <summary>
		/// The storno amounts are nullable and start as null, unlike kabk_bonendsumme, which starts
		/// at 0.
		/// </summary>
		public decimal? kabk_bonendsumme_storno
        {
		    get { return _kabk_bonendsumme_storno; }
            set { CheckPropertyChanged("kabk_bonendsumme_storno", ref _kabk_bonendsumme_storno, ref value); }
        }

		public decimal? kabk_rabatt_betrag_storno
        {
		    get { return _kabk_rabatt_betrag_storno; }
            set { CheckPropertyChanged("kabk_rabatt_betrag_storno", ref _kabk_rabatt_betrag_storno, ref value); }
        }

		/// <summary>
		/// The empty column name requests the record-wide message from the same call the indexer
		/// uses.
		/// </summary>
		public string Error
		{
			 get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
		}

		// ReSharper disable UnusedParameter.Local
		public string this[string columnName]
		// ReSharper restore UnusedParameter.Local
		{
			// Per-column message. columnName is passed unchanged with the shared rule object and
			// this record.
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}

        /// <summary>
        /// Static and readonly, so one KabkPruefung is shared by every instance for the life of the
        /// type.
        /// </summary>
        private static readonly IPruefung _Pruefung = new KabkPruefung();

		// Private Felder
		private int _kabk_mandant;
		/// <summary>
		/// Reference and nullable fields start as null; value-type fields start at their type
		/// defaults.
		/// </summary>
		private int _kabk_key_fili;
		private int _kabk_kasse;
		private int _kabk_key_kast;
		private int _kabk_bonnr;
		private int _kabk_bonart;
		private string _kabk_rechnr;
		private int? _kabk_key_kund;
		private int _kabk_key_pers;
		private string _kabk_redgru;
		private bool _kabk_schulungsmodus;
		private int _kabk_positionen;
		private decimal _kabk_bonsumme;
		private decimal? _kabk_offen;
		private decimal _kabk_bonendsumme;
		private string _kabk_bonrabatt;
		private int? _kabk_zahlungspos;
		private int _kabk_gruppiert;
		private DateTime _kabk_datum;
		private int _kabk_status;
		private decimal? _kabk_rabatt_betrag;
		private int? _kabk_key_fili2;
		private int? _kabk_bonnr2;
		private int? _kabk_ansart;
		private int? _kabk_bank;
		private string _kabk_wetter;
		private string _kabk_memo1;
		private string _kabk_memo2;
		private int _kabk_editor;
		private DateTime _kabk_editdat;
		private int? _kabk_key_kdap;
		private decimal? _kabk_bonendsumme_storno;
		private decimal? _kabk_rabatt_betrag_storno;

		#endregion
	}
}
