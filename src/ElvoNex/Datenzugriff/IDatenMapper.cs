/*
 * Declares the per-table data access; implementations are prepared through InitialisiereMapper
 * before use. Reads return an ObservableCollection or one element. Speichere, Loesche and
 * LoescheFuerFilter return nothing and expose problems through AktuelleFehlermeldungen.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GlobaleDefinitionen;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Der Zugriff auf eine Tabelle: Filterabfrage, Lesen eines Elements, Kurzliste, Speichern und Löschen.
    /// </summary>
    public interface IDatenMapper<T>
    {
        FehlerObjekt AktuelleFehlermeldungen { get; }

        void InitialisiereMapper(IDbZugriff dbZugriff);

        ObservableCollection<T> HoleAlleFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);

        T HoleEinen(ServerParameter serverParameter, T element);

        ObservableCollection<T> HoleKurzliste(ServerParameter serverParameter);

        void Speichere(ServerParameter serverParameter, T element);

        void Loesche(ServerParameter serverParameter, T element);

        /// <summary>
        /// The criteria in the list are combined with AND, as described for Filterkriterium.
        /// </summary>
        void LoescheFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);
    }
}
