using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
    [ServiceContract]
    public interface IOptiKasseService : IImplementation<OptiKasse>
    {
        #region Methoden static

        /// <summary>
        /// Each typed getter has a twin taking a defaultWert, which the caller passes for an option
        /// that may lack a value.
        /// </summary>
        int HoleIntWert(ServerParameter parameter, int optionsNummer);

        int HoleIntWertMitDefault(ServerParameter parameter, int optionsNummer, int defaultWert);

        string HoleStringWert(ServerParameter parameter, int optionsNummer);

        string HoleStringWertMitDefault(ServerParameter parameter, int optionsNummer, string defaultWert);

        /// <summary>
        /// Boolean options take the parameter name serverParameter, while the int and string
        /// getters take parameter.
        /// </summary>
        bool HoleBoolWert(ServerParameter serverParameter, int optionsNummer);

        bool HoleBoolWertMitDefault(ServerParameter serverParameter, int optionsNummer, bool defaultWert);

        DateTime HoleDateTimeWert(ServerParameter serverParameter, int optionsNummer);

        DateTime HoleDateTimeWertMitDefault(ServerParameter serverParameter, int optionsNummer, DateTime defaultWert);

        #endregion

        #region Methoden

        /// <summary>
        /// Liefert optionen mit einer Options-Key Option, die mindestens in einem Element der List enthalten ist
        /// </summary>
        /// <param name="serverParameter">Die ServerParameter-Instanz</param>
        /// <returns>Eine OptionenListe</returns>
        ObservableCollection<OptiKasse> HoleOptionenMitKeyListeFuer(ServerParameter serverParameter, string filterKeyListe);

        /// <summary>
        /// Liefert optionen mit einer Options-Key Option, die mindestens in einem Element der List enthalten ist
        /// </summary>
        /// <param name="serverParameter">Die ServerParameter-Instanz</param>
        /// <returns>Eine OptionenListe</returns>
        ObservableCollection<OptiKasse> HoleDefaultOptionenMitKeyListeFuer(ServerParameter serverParameter, string filterKeyListe);

        /// <summary>
        /// New options and default options are stored through separate calls.
        /// </summary>
        FehlerObjekt SpeichereNeueOption(ServerParameter serverParameter, OptiKasse element);

        FehlerObjekt SpeichereFuerDefault(ServerParameter serverParameter, OptiKasse element);

        #endregion
    }
}
