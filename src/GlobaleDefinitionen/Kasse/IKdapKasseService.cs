/*
 * Marks IImplementation<KdapKasse> as a WCF service contract without adding operations.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
    [ServiceContract]
    public interface IKdapKasseService : IImplementation<KdapKasse>
    {
    }
}
