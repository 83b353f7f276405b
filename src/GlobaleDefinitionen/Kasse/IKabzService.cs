/*
 * Marks IImplementation<Kabz> as a WCF service contract without adding operations.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
    [ServiceContract]
    public interface IKabzService : IImplementation<Kabz>
    {
    }
}
