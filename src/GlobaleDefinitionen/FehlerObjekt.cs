/*
 * Collects Fehler entries for one call. Every constructor starts from an empty list, so new
 * FehlerObjekt() stands for success, and HatFehler turns true once any entry is added.
 */
using System.Collections.Generic;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Sammelt die Fehlermeldungen eines Aufrufs; ohne Meldung steht es für den Erfolg.
    /// </summary>
    public class FehlerObjekt
    {
        public FehlerObjekt()
        {
            Fehlermeldungen = new List<Fehler>();
        }

        /// <summary>
        /// The entry created here leaves Schluessel null and FehlerNummer at KeinFehler, the enum
        /// default.
        /// </summary>
        public FehlerObjekt(string fehlermeldung) : this()
        {
            Add(new Fehler { Fehlermeldung = fehlermeldung });
        }

        public FehlerObjekt(string schluessel, string fehlermeldung, FehlerNummer fehlerNummer) : this()
        {
            Add(new Fehler { Schluessel = schluessel, Fehlermeldung = fehlermeldung, FehlerNummer = fehlerNummer });
        }

        /// <summary>
        /// The setter is private and only the constructor assigns it, so the list is never replaced
        /// and never null; Add and AddRange append to it.
        /// </summary>
        public List<Fehler> Fehlermeldungen { get; private set; }

        public void Add(Fehler fehler)
        {
            Fehlermeldungen.Add(fehler);
        }

        public void Add(string schluessel, string fehlermeldung)
        {
            Add(new Fehler { Schluessel = schluessel, Fehlermeldung = fehlermeldung });
        }

        public void AddRange(IEnumerable<Fehler> fehler)
        {
            Fehlermeldungen.AddRange(fehler);
        }

        public bool HatFehler()
        {
            return Fehlermeldungen.Count > 0;
        }
    }
}
