using System.Data.SqlClient;
using ElvoNex.Kasse.Basis;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Schnittstelle für Zugriffe auf die Buchung-Datenbank,
    /// </summary>
    public interface IKbusMapper: IDatenMapper<Kbus>
    {
	    /// <summary>
	    /// The status is a plain int, so the caller must pass a value the booking table accepts.
	    /// </summary>
	    FehlerObjekt AktualisiereStatusFuer(ServerParameter serverParameter, Kassenbon kassenbon, int status);
    }

}
