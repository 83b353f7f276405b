/*
 * Marks IImplementation<Kast> as a WCF service contract without adding operations.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
    [ServiceContract]
    public interface IKastService : IImplementation<Kast>
    {
    }
}
