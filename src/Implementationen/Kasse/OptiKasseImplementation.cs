using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.ServiceModel;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex;
using ElvoNex.Datenzugriff;
using ElvoNex.Datenzugriff.Kasse;

namespace Implementationen.Kasse
{
   /// <summary>
   /// Die Implementierung des IOptiKasseService-Interfaces mit für die OPTI-Tabelle.
   /// </summary>
   [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
   public class OptiKasseImplementation : ImplementationenBasis<OptiKasse, IOptiKasseMapper>, IOptiKasseService
   {
      /// <summary>
      /// Constant PC name; nothing in this file reads it, so its meaning depends on other users of
      /// the class.
      /// </summary>
      internal static String _OptiPcname = "IPOS_RZ";
      /// <summary>
      /// Per-call state for the save path, set by _SpeichereParameter; save methods share these
      /// fields on the instance, so concurrent saves on one instance would overwrite each other.
      /// </summary>
      private ServerParameter _ServerParameter = null;
      private OptiKasse _ZuSpeicherndeOption = null;
      private OptiKasse _OptionAusDb = null;
      private ObservableCollection<OptiKasse> _GespeicherteOptionen = null;

      /// <summary>
      /// Konstruktor mit Interface-Parameter
      /// </summary>
      public OptiKasseImplementation(IOptiKasseMapper optiMapper) : base(optiMapper)
      {
      }

      /// <summary>
      /// Der Standardkonstruktor
      /// Er wird benötigt, da es sonst nicht möglich ist, die Implementierung als Proxy-Object zu erzeugen.
      /// Um dieses muss man sich nicht selber kümmern.
      /// </summary>
      public OptiKasseImplementation() : base(new OptiKasseMapper())
      {
      }

      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <returns>Den Int-Wert für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public int HoleIntWert(ServerParameter serverParameter, Int32 optionsNummer)
      {
         // The fallback comes from _ErmittleDefaultWert, so a missing int option yields 0.
         return _HoleWert<Int32>(serverParameter, optionsNummer, (Int32)_ErmittleDefaultWert<Int32>());
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein übergebener Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <param name="defaultWert">Der Defaultwert, der zurückgegeben wird, wenn die Option nicht in der Datenbank vorhanden ist.</param>
      /// <returns>Den Int-Wert für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public int HoleIntWertMitDefault(ServerParameter serverParameter, Int32 optionsNummer, Int32 defaultWert)
      {
         return _HoleWert<Int32>(serverParameter, optionsNummer, defaultWert);
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <returns>Den String des Wertes für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public string HoleStringWert(ServerParameter serverParameter, Int32 optionsNummer)
      {
         // A missing string option yields "", never null, from the fixed default.
         return _HoleWert<string>(serverParameter, optionsNummer, (String)_ErmittleDefaultWert<String>());
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein übergebener Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <param name="defaultWert">Der Defaultwert, der zurückgegeben wird, wenn die Option nicht in der Datenbank vorhanden ist.</param>
      /// <returns>Den String des Wertes für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public string HoleStringWertMitDefault(ServerParameter serverParameter, Int32 optionsNummer, String defaultWert)
      {
         return _HoleWert<string>(serverParameter, optionsNummer, defaultWert);
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <returns>Den Bool-Wert für die entsprechende Optionsnummer. Nicht vorhanden = false.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public Boolean HoleBoolWert(ServerParameter serverParameter, Int32 optionsNummer)
      {
         // A missing bool option yields false.
         return _HoleWert<Boolean>(serverParameter, optionsNummer, (Boolean)_ErmittleDefaultWert<Boolean>());
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein übergebener Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <param name="defaultWert">Der Defaultwert, der zurückgegeben wird, wenn die Option nicht in der Datenbank vorhanden ist.</param>
      /// <returns>Den Bool-Wert für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public Boolean HoleBoolWertMitDefault(ServerParameter serverParameter, Int32 optionsNummer, Boolean defaultWert)
      {
         return _HoleWert<Boolean>(serverParameter, optionsNummer, defaultWert);
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <returns>Den DateTime-Wert für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public DateTime HoleDateTimeWert(ServerParameter serverParameter, Int32 optionsNummer)
      {
         // A missing DateTime option yields 1900-01-01 rather than DateTime.MinValue.
         return _HoleWert<DateTime>(serverParameter, optionsNummer, (DateTime)_ErmittleDefaultWert<DateTime>());
      }


      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird ein übergebener Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <param name="defaultWert">Der Defaultwert, der zurückgegeben wird, wenn die Option nicht in der Datenbank vorhanden ist.</param>
      /// <returns>Den DateTime-Wert für die entsprechende Optionsnummer.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public DateTime HoleDateTimeWertMitDefault(ServerParameter serverParameter, Int32 optionsNummer, DateTime defaultWert)
      {
         return _HoleWert<DateTime>(serverParameter, optionsNummer, defaultWert);
      }


      /// <summary>
      /// Liefert eine nach UserId absteigend sortierte Liste der Optionen die zu der KeyListe (opti_option(kann mit Komma separiert sein oder nur einen Wert enthalten) ) passen.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="filterKeyListe"></param>
      /// <returns>Eine nach UserId absteigend sortierte Liste der Optionen die zu der KeyListe passen.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public ObservableCollection<OptiKasse> HoleOptionenMitKeyListeFuer(ServerParameter serverParameter, String filterKeyListe)
      {
         // Fetches rows for the keys that belong either to the current editor or to user 0 with an
         // empty PC name.
         var filter = _ErstelleFilterFuerUserUndPcName(serverParameter, filterKeyListe);
         var optionen = HoleAlleFuerFilter(serverParameter, filter);
         // Editor rows take precedence; user-0 rows only fill in keys the editor has not set.
         return _FiltereOptionenNachUserId(serverParameter, optionen);
      }

      /// <summary>
      /// Liefert eine Liste mit den Defaultwerten der Optionen die zu der KeyListe (opti_option(kann mit Komma separiert sein oder nur einen Wert enthalten) ) passen.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="filterKeyListe"></param>
      /// <returns>Eine Liste mit den Defaultwerten der Optionen die zu der KeyListe.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public ObservableCollection<OptiKasse> HoleDefaultOptionenMitKeyListeFuer(ServerParameter serverParameter, String filterKeyListe)
      {
         var filter = _ErstelleFilterFuerUserUndPcName(serverParameter, filterKeyListe);
         var optionen = HoleAlleFuerFilter(serverParameter, filter);
         // Keeps only the general rows (user 0), even though the filter also loaded the editor's
         // rows.
         return new ObservableCollection<OptiKasse>(optionen.Where(x => x.opti_userid == 0));
      }

      /// <summary>
      /// Builds the result so that each option appears once, editor row first. If the editor has
      /// two rows for one option, both stay, because the first loop does not deduplicate.
      /// </summary>
      private static ObservableCollection<OptiKasse> _FiltereOptionenNachUserId(ServerParameter serverParameter, ObservableCollection<OptiKasse> optionen)
      {
         var rueckgabeListe = new ObservableCollection<OptiKasse>();
         foreach (var opti in optionen.Where(x => x.opti_userid == serverParameter.Editor))
         {
            rueckgabeListe.Add(opti);
         }

         // Checked against the growing list, so the first row per option in query order wins among
         // the remaining rows.
         foreach (var opti in optionen.Where(opti => rueckgabeListe.All(x => x.opti_option != opti.opti_option)))
         {
            rueckgabeListe.Add(opti);
         }

         return rueckgabeListe;
      }

      /// <summary>
      /// Builds: opti_option IN (keys) AND ((opti_userid = editor) OR (opti_userid = 0 AND
      /// opti_pcname = '')). The two list entries combine with AND; the inner entry without a
      /// Filtertyp holds the two alternatives.
      /// </summary>
      private static List<Filterkriterium> _ErstelleFilterFuerUserUndPcName(ServerParameter serverParameter, string filterKeyListe)
      {
         Filterkriterium optionFilter = new Filterkriterium
         {
            Filtertyp = Filtertyp.Normal,
            Tabellenfeld = "opti_option",
            Operator = Operator.SelectIn,
            Wert = filterKeyListe
         };

         // The editor's own rows are not restricted by PC name; only the user-0 branch
         // requires an empty PC name.
         Filterkriterium useridEditorFilter = new Filterkriterium
         {
            Filtertyp = Filtertyp.Normal,
            Tabellenfeld = "opti_userid",
            Operator = Operator.Gleich,
            Wert = serverParameter.Editor
         };
         Filterkriterium useridEditorUndFilter = new Filterkriterium
         {
            Filtertyp = Filtertyp.Und,
            FilterListe = new List<Filterkriterium> { useridEditorFilter }
         };

         Filterkriterium userid0Filter = new Filterkriterium
         {
            Filtertyp = Filtertyp.Normal,
            Tabellenfeld = "opti_userid",
            Operator = Operator.Gleich,
            Wert = 0
         };

         Filterkriterium pcNameFilter = new Filterkriterium
         {
            Filtertyp = Filtertyp.Normal,
            Tabellenfeld = "opti_pcname",
            Operator = Operator.Gleich,
            Wert = String.Empty
         };
         Filterkriterium useridUndPcNamenFilter = new Filterkriterium
         {
            Filtertyp = Filtertyp.Und,
            FilterListe = new List<Filterkriterium> { userid0Filter, pcNameFilter }
         };

         // No Filtertyp is set here, unlike the Und groups, so the two subgroups are joined by the
         // default combination.
         Filterkriterium useridUndPcNamenODERFilter = new Filterkriterium
         {
            FilterListe = new List<Filterkriterium> { useridEditorUndFilter, useridUndPcNamenFilter }
         };

         return new List<Filterkriterium> { optionFilter, useridUndPcNamenODERFilter };
      }

      /// <summary>
      /// Speichert die Liste der OPTI-Einträge in die Datenbank.
      /// </summary>
      /// <param name="parameter">Die übergebenen ServerParameter</param>
      /// <param name="liste">Die zu speichernde Liste</param>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public override FehlerObjekt SpeichereListe(ServerParameter parameter, IList<OptiKasse> liste)
      {
         foreach (OptiKasse opti in liste)
         {
            // An option counts as existing if its string value, read with the usual user/user-0
            // fallback, is non-empty. An existing row with an empty value therefore gets status
            // Neu.
            opti.Status = HoleStringWert(parameter, opti.opti_option).Any() ? ElementStatus.Geaendert : ElementStatus.Neu;
            var fehler = Speichere(parameter, opti);
            if (fehler.HatFehler())
            {
               // Stops at the first failing entry; entries saved before it stay saved.
               return fehler;
            }
         }

         return new FehlerObjekt();
      }

      /// <summary>
      /// Speichert die übergebene Option neu, da ein Parameter der Methode dies erzwingt.
      /// </summary>
      ///<param name="serverParameter">Die zu übergebenden Parameter</param>
      /// <param name="element">Der zu speichernde Datensatz</param>
      /// <returns>Fehlerobjekt wenn Datensatz nicht gefunden wurde oder die Option nicht gespeichert wurde.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public FehlerObjekt SpeichereNeueOption(ServerParameter serverParameter, OptiKasse element)
      {
         // Forces an insert when neither a user-0 row nor an editor row exists for the option.
         return _Speichere(serverParameter, element, legeNeueOptionImmerAn: true);
      }


      /// <summary>
      /// Speichert die Option(opti_userid=0) fuer alle User, die diese Option nicht speziell auf ihren User definiert haben.
      /// </summary>
      ///<param name="serverParameter">Die zu übergebenden Parameter</param>
      /// <param name="element">Der zu speichernde Datensatz</param>
      /// <returns>Fehlerobjekt wenn Datensatz nicht gefunden wurde oder die Option nicht gespeichert wurde.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public FehlerObjekt SpeichereFuerDefault(ServerParameter serverParameter, OptiKasse element)
      {
         try
         {
            // Unlike _Speichere, no lookup happens: the passed element itself is updated and
            // saved, with its own userid, as a change.
            _SpeichereParameter(serverParameter, element);
            _OptionAusDb = element;

            return _AktualisiereDenWertUndSpeichere();
         }
         catch (Exception ex)
         {
            // Any exception is logged and turned into a FehlerObjekt, so callers never see the
            // exception.
            LogSchreiber.SchreibeException(ex, serverParameter.UserId, "IPOS");
            return new FehlerObjekt("Option konnte nicht für User 0 gespeichert werden. Option: " + element.opti_option);
         }
      }

      /// <summary>
      /// Speichert die übergebene Option(opti_userid=0), sofern für diese option keine opti_userid != 0 existiert.
      /// </summary>
      ///<param name="serverParameter">Die zu übergebenden Parameter</param>
      /// <param name="element">Der zu speichernde Datensatz</param>
      /// <returns>Fehlerobjekt wenn Datensatz nicht gefunden wurde oder die Option nicht gespeichert wurde.</returns>
      [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
      public override FehlerObjekt Speichere(ServerParameter serverParameter, OptiKasse element)
      {
         return _Speichere(serverParameter, element);
      }

      /// <summary>
      /// Versucht den Wert einer Parameteroption aus der Datenbank zu holen. 
      /// Ist die Option nicht in der Datenbank vorhanden, so wird der übergebene Default-Wert zurückgegeben.
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optionsNummer">Die Nummer der Option.</param>
      /// <param name="defaultWert">Der Defaultwert, der zurückgegeben wird, wenn die Option nicht in der Datenbank vorhanden ist.</param>
      /// <returns>Den String des Wertes für die entsprechende Optionsnummer. Ist im default-Wert "" enthalten, so wird dieser auch zurückgegeben.</returns>
      private T1 _HoleWert<T1>(ServerParameter serverParameter, Int32 optionsNummer, T1 defaultWert)
      {
         // Looks up all rows of this option number for the client, ordered by userid and then
         // pcname.
         var optionsListe = Mapper.HoleFuerOption(serverParameter, optionsNummer);

         if (_SindKeineOptionenVorhanden(optionsListe))
         {
            return defaultWert;
         }

         // Priority: the editor's own row, then the user-0 row, then the first row of the list.
         // The loops return on their first match.
         foreach (var option in optionsListe.Where(option => _IstDieOptionFuerDenUser(serverParameter.Editor, option)))
         {
            return _WandleDenWertDerOptionUndGibIhnZurueck<T1>(option);
         }

         foreach (var option in optionsListe.Where(_IstDieOptionFuerDenUser0))
         {
            return _WandleDenWertDerOptionUndGibIhnZurueck<T1>(option);
         }

         // Reached only when rows exist but none belongs to the editor or to user 0; the ordering
         // makes this the lowest userid.
         return _GibDenErstenWertInDerListeZurueck<T1>(optionsListe);
      }

      private T1 _GibDenErstenWertInDerListeZurueck<T1>(IList<OptiKasse> optionsListe)
      {
         return _WandleDenWertDerOptionUndGibIhnZurueck<T1>(optionsListe[0]);
      }

      private T1 _WandleDenWertDerOptionUndGibIhnZurueck<T1>(OptiKasse option)
      {
         // Values are stored as strings and converted to T1 here; a value that cannot be converted
         // fails inside TypCaster.
         return TypCaster.CastStringToT1<T1>(option.opti_wert);
      }

      private bool _IstDieOptionFuerDenUser0(OptiKasse option)
      {
         return option.opti_userid == 0;
      }

      private bool _IstDieOptionFuerDenUser(short editor, OptiKasse option)
      {
         return option.opti_userid == editor;
      }

      private bool _SindKeineOptionenVorhanden(IList<OptiKasse> optionsListe)
      {
         return !optionsListe.Any();
      }

      /// <summary>
      /// Returned as Object so the public callers can cast it to their type; for types without a
      /// branch it is default(T1).
      /// </summary>
      private Object _ErmittleDefaultWert<T1>()
      {
         if (typeof(T1) == typeof(String))
         {
            return "";
         }

         if (typeof(T1) == typeof(Int32))
         {
            return 0;
         }

         if (typeof(T1) == typeof(Boolean))
         {
            return false;
         }

         if (typeof(T1) == typeof(DateTime))
         {
            return new DateTime(1900, 1, 1);
         }

         return default(T1);
      }

      /// <summary>
      /// Loads the existing rows of this option for user 0 and the editor, then decides between
      /// insert, update and error.
      /// </summary>
      private FehlerObjekt _Speichere(ServerParameter serverParameter, OptiKasse option, Boolean legeNeueOptionImmerAn = false)
      {
         _SpeichereParameter(serverParameter, option);

         _GespeicherteOptionen = Mapper.HoleAlleFuerFilter(_ServerParameter, _ErstelleOptiFilter());

         // Inserting only when forced; otherwise a missing option is an error, because it cannot
         // be created with a normal save.
         if (_OptionExistiertNicht())
         {
            if (legeNeueOptionImmerAn)
            {
               return _LegeNeueOptionAn(option);
            }
         }

         if (_OptionExistiertNicht())
         {
            return LogSchreiber.SchreibeLogEintragUndGebeFehlerObjektZurueck(_ServerParameter, new FehlerObjekt("Option " + _ZuSpeicherndeOption.opti_option + " nicht gefunden."));
         }

         // The editor's loaded row is updated; without one, the loaded default becomes the
         // editor's new row in _SpeichereNeueOption.
         _OptionAusDb = _ErmittleOptionFuerUser(_ServerParameter.Editor);

         if (_OptionAusDb != null)
         {
            return _AktualisiereDenWertUndSpeichere();
         }

         return _SpeichereNeueOption();
      }

      private Boolean _OptionExistiertNicht()
      {
         // A null list counts the same as an empty result.
         return _GespeicherteOptionen == null || !_GespeicherteOptionen.Any();
      }

      private FehlerObjekt _LegeNeueOptionAn(OptiKasse element)
      {
         // Validation only guards the insert path; updates go straight to base.Speichere.
         if (!element.IstGueltig())
         {
            return LogSchreiber.SchreibeLogEintragUndGebeFehlerObjektZurueck(_ServerParameter, new FehlerObjekt(
                        String.Format("Die Option {0} ist ungültig und konnte nicht angelegt werden: {1}.", element.opti_option, element)));
         }

         // The option is missing, so a valid but modified element is inserted too.
         element.Status = ElementStatus.Neu;
         return base.Speichere(_ServerParameter, element);
      }

      private void _SpeichereParameter(ServerParameter serverParameter, OptiKasse option)
      {
         _ServerParameter = serverParameter;
         _ZuSpeicherndeOption = option;
      }

      private OptiKasse _ErmittleOptionFuerUser(short userId)
      {
         return _GespeicherteOptionen.FirstOrDefault(o => o.opti_userid == userId);
      }

      private FehlerObjekt _AktualisiereDenWertUndSpeichere()
      {
         _OptionAusDb.opti_wert = _ZuSpeicherndeOption.opti_wert;
         _OptionAusDb.opti_editdat = DateTime.Now;
         _OptionAusDb.Status = ElementStatus.Geaendert;
         return _SpeichereDieAktualisierteOption();
      }

      private FehlerObjekt _SpeichereNeueOption()
      {
         // Converts the first loaded row (user 0 when present, because of the order) into a new
         // editor-specific row by overwriting userid and editor.
         _OptionAusDb = _GespeicherteOptionen.FirstOrDefault();
         _OptionAusDb.opti_wert = _ZuSpeicherndeOption.opti_wert;
         _OptionAusDb.opti_editor = _ServerParameter.Editor;
         _OptionAusDb.opti_userid = _ServerParameter.Editor;
         _OptionAusDb.opti_editdat = DateTime.Now;
         _OptionAusDb.Status = ElementStatus.Neu;
         return _SpeichereDieAktualisierteOption();
      }

      private FehlerObjekt _SpeichereDieAktualisierteOption()
      {
         return base.Speichere(_ServerParameter, _OptionAusDb);
      }

      private IList<Filterkriterium> _ErstelleOptiFilter()
      {
         var filter = _FilterFuerOptionsNummer();
         filter.Add(_FilterFuerUserId());

         return filter;
      }

      private List<Filterkriterium> _FilterFuerOptionsNummer()
      {
         return Filterkriterium.FilterkriterienFuer<OptiKasse>(Filtertyp.Normal, Operator.Gleich, o => o.opti_option, _ZuSpeicherndeOption.opti_option);
      }

      private Filterkriterium _FilterFuerUserId()
      {
         // Produces a SelectIn list such as "0,12" for editor 12, so that both the general row and
         // the editor's row are loaded.
         return Filterkriterium.FilterkriteriumFuer<OptiKasse>(Filtertyp.Normal, Operator.SelectIn, o => o.opti_userid, 0 + "," + _ServerParameter.Editor.ToString(CultureInfo.InvariantCulture));
      }
   }
}
