/*
 * Marks IImplementation<Kabp> as a WCF service contract without adding operations.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
    [ServiceContract]
    public interface IKabpService : IImplementation<Kabp>
    {
    }
}
