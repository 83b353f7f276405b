using System.ServiceModel;
using ElvoNex.Kasse.Basis;

namespace GlobaleDefinitionen.Kasse
{
    /// <summary>
    /// Status updates on a receipt booking report errors through the returned FehlerObjekt.
    /// </summary>
    [ServiceContract]
    public interface IKbusService : IImplementation<Kbus>
    {
        #region Methoden

        /// <summary>
        /// Aktualisiert den Status des aktuellen Vorganges.
        /// </summary>
        /// <param name="serverParameter">Der aktuelle ServerParameter</param>
        /// <param name="kassenbon">der Kassenbon für den der Vorgang gesetzt wurde</param>
        /// <param name="status">Der zu setzende Status</param>
        FehlerObjekt AktualisiereStatusFuer(ServerParameter serverParameter, Kassenbon kassenbon, int status);

        #endregion
    }
}
