using ElvoNex.Datenzugriff;
using ElvoNex.Datenzugriff.Kasse;
using GlobaleDefinitionen;
using ElvoNex.Backend.Basis;

using GD = GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using System;

namespace ElvoNex.Kasse.Basis.Datenzugriff
{
    /// <summary>
    /// Chooses between the plain mapper and the encrypted mapper for each supported interface,
    /// based on a database option that is read once per process.
    /// </summary>
    public static class DatenMapperFabrik
    {
        #region Private Felder
        /// <summary>
        /// Null until the option has been read successfully. After that, every mapper created in
        /// this process follows the same cached answer.
        /// </summary>
        private static bool? _DbVerschluesselt;
        #endregion

        #region Methoden
        /// <summary>
        /// Erzeuge eine Instanz vom IDatenMapper-Typ
        /// </summary>
        /// <typeparam name="T">Interface-Typ für IDatenMapper</typeparam>
        /// <param name="dbZugriff">Datenbankzugriff</param>
        public static T Erzeuge<T>(ServerParameter serverParameter, IDbZugriff dbZugriff)
        {
            // Exact type matches only. A derived or unlisted interface ends in
            // NotSupportedException.
            if (typeof(T) == typeof(IKdapKasseMapper))
                return (T)_ErzeugeKdapKasseMapper(serverParameter, dbZugriff);
            if (typeof(T) == typeof(IKundKasseMapper))
                return (T)_ErzeugeKundKasseMapper(serverParameter, dbZugriff);
            if (typeof(T) == typeof(IAdreKasseMapper))
                return (T)_ErzeugeAdreKasseMapper(serverParameter, dbZugriff);
            if (typeof(T) == typeof(IKabzMapper))
                return (T)_ErzeugeKabzMapper(serverParameter, dbZugriff);
            throw new System.NotSupportedException(typeof(T).ToString());
        }

        private static object _ErzeugeKabzMapper(ServerParameter serverParameter, IDbZugriff dbZugriff)
        {
            if (_IstDieDbVerschluesselt(serverParameter, dbZugriff))
                return new KabzEncMapper();
            return new KabzMapper();
        }

        private static object _ErzeugeAdreKasseMapper(ServerParameter serverParameter, IDbZugriff dbZugriff)
        {
            if (_IstDieDbVerschluesselt(serverParameter, dbZugriff))
                return new AdreKasseEncMapper();
            return new AdreKasseMapper();
        }

        private static object _ErzeugeKdapKasseMapper(ServerParameter serverParameter, IDbZugriff dbZugriff)
        {
            if (_IstDieDbVerschluesselt(serverParameter, dbZugriff))
                return new KdapKasseEncMapper();
            return new KdapKasseMapper();
        }

        private static object _ErzeugeKundKasseMapper(ServerParameter serverParameter, IDbZugriff dbZugriff)
        {
            if (_IstDieDbVerschluesselt(serverParameter, dbZugriff))
                return new KundKasseEncMapper();
            return new KundKasseMapper();
        }

        /// <summary>
        /// Reads option 5010 the first time only. If reading fails, the error is logged and thrown
        /// without caching an answer, so the next call reads the option again.
        /// </summary>
        private static bool _IstDieDbVerschluesselt(ServerParameter serverParameter, IDbZugriff dbZugriff)
        {
            try
            {
                if (!_DbVerschluesselt.HasValue)
                {
                    var optiKasseImplementation = new OptiKasseImplementation();
                    optiKasseImplementation.InitialisiereImplementation(dbZugriff);
                    // The option is always read for Mandant 1, whatever Mandant the caller has; the
                    // caller's serverParameter stays as it is.
                    _DbVerschluesselt = optiKasseImplementation.HoleBoolWertMitDefault(new ServerParameter { Mandant = 1, Editor = serverParameter.Editor, UserId = serverParameter.UserId }, 5010, false);
                }
                return (bool)_DbVerschluesselt;
            }
            catch (Exception e)
            {
                // The user id falls back to "User" when it is null, so logging does not fail
                // itself.
                LogSchreiber.SchreibeException(e, serverParameter.UserId ?? "User", "IPOS");
                // No mapper is chosen after an error: on an encrypted database the plain mapper
                // would read the raw encrypted column values.
                throw;
            }
        }
        #endregion
    }
}
