/*
 * Runs a mapper's filter query between two key statements on one connection. HoleAlle opens a
 * session, executes SqlKeyOpen and calls the HoleAlleFuerFilter delegate. It then executes
 * SqlKeyClose in a finally block, so the close also runs when the query throws. The delegate must
 * run its statements through the same Abfrage so they share that session, and all four properties
 * must be set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Datenbankabstraktion;
using GlobaleDefinitionen;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Öffnet die Schlüssel in derselben Datenbanksitzung vor der Filterabfrage und schließt sie danach.
    /// </summary>
    public class DatenEncMapperListenVerarbeitung<T> : IDatenMapperListenVerarbeitung<T>
    {
        public Abfrage Abfrage { get; set; }

        public Func<ServerParameter, IList<Filterkriterium>, ObservableCollection<T>> HoleAlleFuerFilter { get; set; }

        public string SqlKeyOpen { get; set; }

        public string SqlKeyClose { get; set; }

        public ObservableCollection<T> HoleAlle(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien)
        {
            return Abfrage.FuehreInSitzungAus(() =>
            {
                Abfrage.FuehreAus(SqlKeyOpen, new IDataParameter[0]);
                try
                {
                    return HoleAlleFuerFilter(serverParameter, filterkriterien);
                }
                finally
                {
                    Abfrage.FuehreAus(SqlKeyClose, new IDataParameter[0]);
                }
            });
        }
    }
}
