/*
 * Holds one record as column-named properties backed by private fields, each written through the
 * inherited CheckPropertyChanged with its own name. The identity given to the base class is the
 * single column fili_key_fili. Several columns are nullable, so for them "not set" can be told
 * apart from 0 or a default date; the non-nullable ones cannot express that. Validation runs
 * through IDataErrorInfo, with Error and the indexer delegating to ErmittleFehlermeldung and one
 * shared FiliPruefung.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Kasse
{
	public class Fili : AbbildungBasis, IAbbildung, IDataErrorInfo
	{
		#region Konstruktor

		public Fili() {
		}

		/// <summary>
		/// Only fili_key_fili goes into the identity, so two records that differ only in
		/// fili_mandant or any other column give the same pairs.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID
			(
				"fili_key_fili", fili_key_fili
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
		/// Explicit int-to-byte cast: unchecked, it keeps the low byte, so 256 reads as 0; checked,
		/// it throws. Setting goes through fili_mandant, so the change path is shared.
		/// </summary>
		public byte Mandant
		{
			get { return (byte)fili_mandant; }
			set { fili_mandant = value; }
		}

		public int fili_mandant
        {
		    get { return _fili_mandant; }
            set { CheckPropertyChanged("fili_mandant", ref _fili_mandant, ref value); }
        }

		public int fili_key_fili
        {
		    get { return _fili_key_fili; }
            set { CheckPropertyChanged("fili_key_fili", ref _fili_key_fili, ref value); }
        }

		public decimal fili_fili
        {
		    get { return _fili_fili; }
            set { CheckPropertyChanged("fili_fili", ref _fili_fili, ref value); }
        }

		[StringLaenge(12)]
		public string fili_kurz
        {
		    get { return _fili_kurz; }
            set { CheckPropertyChanged("fili_kurz", ref _fili_kurz, ref value); }
        }

		[StringLaenge(4)]
		public string fili_leitwaer
        {
		    get { return _fili_leitwaer; }
            set { CheckPropertyChanged("fili_leitwaer", ref _fili_leitwaer, ref value); }
        }

		[StringLaenge(4)]
		public string fili_waer
        {
		    get { return _fili_waer; }
            set { CheckPropertyChanged("fili_waer", ref _fili_waer, ref value); }
        }

		public int fili_paketnr
        {
		    get { return _fili_paketnr; }
            set { CheckPropertyChanged("fili_paketnr", ref _fili_paketnr, ref value); }
        }

		/// <summary>
		/// A bool defaults to false, so an unset flag reads the same as an explicit false.
		/// </summary>
		public bool fili_hptztlg
        {
		    get { return _fili_hptztlg; }
            set { CheckPropertyChanged("fili_hptztlg", ref _fili_hptztlg, ref value); }
        }

		[StringLaenge(3)]
		public string fili_ztlg_figr
        {
		    get { return _fili_ztlg_figr; }
            set { CheckPropertyChanged("fili_ztlg_figr", ref _fili_ztlg_figr, ref value); }
        }

		/// <summary>
		/// fili_deleditor and fili_deldat are nullable and stay null on a new instance until they
		/// are set.
		/// </summary>
		public int? fili_deleditor
        {
		    get { return _fili_deleditor; }
            set { CheckPropertyChanged("fili_deleditor", ref _fili_deleditor, ref value); }
        }

		public DateTime? fili_deldat
        {
		    get { return _fili_deldat; }
            set { CheckPropertyChanged("fili_deldat", ref _fili_deldat, ref value); }
        }

		[StringLaenge(20)]
		public string fili_steuernummer
        {
		    get { return _fili_steuernummer; }
            set { CheckPropertyChanged("fili_steuernummer", ref _fili_steuernummer, ref value); }
        }

		[StringLaenge(50)]
		public string fili_betriebsfa
        {
		    get { return _fili_betriebsfa; }
            set { CheckPropertyChanged("fili_betriebsfa", ref _fili_betriebsfa, ref value); }
        }

		[StringLaenge(3)]
		public string fili_land
        {
		    get { return _fili_land; }
            set { CheckPropertyChanged("fili_land", ref _fili_land, ref value); }
        }

		[StringLaenge(3)]
		public string fili_praemie
        {
		    get { return _fili_praemie; }
            set { CheckPropertyChanged("fili_praemie", ref _fili_praemie, ref value); }
        }

		public DateTime? fili_praedat
        {
		    get { return _fili_praedat; }
            set { CheckPropertyChanged("fili_praedat", ref _fili_praedat, ref value); }
        }

		/// <summary>
		/// Editor and edit date are nullable here, so on a new instance they are null rather than 0
		/// and DateTime.MinValue as in the other record types.
		/// </summary>
		public int? fili_editor
        {
		    get { return _fili_editor; }
            set { CheckPropertyChanged("fili_editor", ref _fili_editor, ref value); }
        }

		public DateTime? fili_editdat
        {
		    get { return _fili_editdat; }
            set { CheckPropertyChanged("fili_editdat", ref _fili_editdat, ref value); }
        }

		/// <summary>
		/// The empty column name asks for the record-wide message. The indexer passes its column
		/// name unchanged to the same call.
		/// </summary>
		public string Error
		{
			 get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
		}

		// ReSharper disable UnusedParameter.Local
		public string this[string columnName]
		// ReSharper restore UnusedParameter.Local
		{
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}

        /// <summary>
        /// One FiliPruefung exists per type; it is created once and shared by all instances.
        /// </summary>
        private static readonly IPruefung _Pruefung = new FiliPruefung();

		// Private Felder
		private int _fili_mandant;
		private int _fili_key_fili;
		private decimal _fili_fili;
		private string _fili_kurz;
		private string _fili_leitwaer;
		private string _fili_waer;
		private int _fili_paketnr;
		private bool _fili_hptztlg;
		private string _fili_ztlg_figr;
		/// <summary>
		/// Nullable fields start as null, and the others take their type defaults.
		/// </summary>
		private int? _fili_deleditor;
		private DateTime? _fili_deldat;
		private string _fili_steuernummer;
		private string _fili_betriebsfa;
		private string _fili_land;
		private string _fili_praemie;
		private DateTime? _fili_praedat;
		private int? _fili_editor;
		private DateTime? _fili_editdat;

		#endregion
	}
}
