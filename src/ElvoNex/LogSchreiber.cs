using System;
using System.Diagnostics;
using GlobaleDefinitionen;

namespace ElvoNex
{
    /// <summary>
    /// Schreibt Fehler und Meldungen in das Protokoll der Anwendung (System.Diagnostics.Trace).
    /// </summary>
    public static class LogSchreiber
    {
        public static void SchreibeException(Exception exception, string userId, string anwendung)
        {
            Trace.TraceError("{0} {1}: {2}", anwendung, userId, exception);
        }

        /// <summary>
        /// Protokolliert jede Meldung des Fehlerobjekts und gibt es unverändert zurück.
        /// </summary>
        public static FehlerObjekt SchreibeLogEintragUndGebeFehlerObjektZurueck(ServerParameter serverParameter, FehlerObjekt fehlerObjekt)
        {
            foreach (var fehler in fehlerObjekt.Fehlermeldungen)
            {
                Trace.TraceWarning("{0}: {1}", serverParameter == null ? "User" : serverParameter.UserId, fehler.Fehlermeldung);
            }

            return fehlerObjekt;
        }
    }
}
