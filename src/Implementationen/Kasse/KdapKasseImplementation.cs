/*
 * Serves KdapKasse records through the shared generic base and has no members of its own. The
 * parameterless constructor passes no mapper and sets _Erzeuge to the factory method. The other
 * constructors take a mapper and optionally a session factory.
 */
using ElvoNex.Datenzugriff;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Kasse;
using ElvoNex.Kasse.Basis.Datenzugriff;
using GlobaleDefinitionen.Kasse;

namespace Implementationen.Kasse
{
    public class KdapKasseImplementation : ImplementationenBasis<KdapKasse, IKdapKasseMapper>, IKdapKasseService
    {
        public KdapKasseImplementation() : base(null)
        {
            _Erzeuge = DatenMapperFabrik.Erzeuge<IKdapKasseMapper>;
        }

        public KdapKasseImplementation(IKdapKasseMapper mapper) : base(mapper)
        {
        }

        public KdapKasseImplementation(IKdapKasseMapper mapper, IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
        }
    }
}
