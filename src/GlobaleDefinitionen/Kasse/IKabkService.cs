/*
 * Marks IImplementation<Kabk> as a WCF service contract without adding operations.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
    [ServiceContract]
    public interface IKabkService : IImplementation<Kabk>
    {
    }
}
