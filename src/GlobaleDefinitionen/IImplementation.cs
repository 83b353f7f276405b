/*
 * Lists the operations every service offers on its table. InitialisiereImplementation hands over
 * the database access and comes before the other calls, as the example program shows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ElvoNex.Datenzugriff;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die allgemeinen Operationen jedes Services auf seiner Tabelle.
    /// </summary>
    public interface IImplementation<T>
    {
        void InitialisiereImplementation(IDbZugriff dbZugriff);

        ObservableCollection<T> HoleAlleFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);

        T HoleEinen(ServerParameter serverParameter, T element);

        ObservableCollection<T> HoleKurzliste(ServerParameter serverParameter);

        /// <summary>
        /// Saving returns a FehlerObjekt whose empty list means success, while Loesche and
        /// LoescheFuerFilter return nothing.
        /// </summary>
        FehlerObjekt Speichere(ServerParameter serverParameter, T element);

        FehlerObjekt SpeichereListe(ServerParameter serverParameter, IList<T> liste);

        void Loesche(ServerParameter serverParameter, T element);

        void LoescheFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);
    }
}
