/*
 * Serves Kabp records through the shared generic implementation base and has no members of its
 * own. The constructors only choose a default or given mapper, and optionally a session factory.
 */
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Datenzugriff.Kasse;

namespace Implementationen.Kasse
{
    public class KabpImplementation : ImplementationenBasis<Kabp, IKabpMapper>, IKabpService
    {
        public KabpImplementation() : base(new KabpMapper())
        {
        }

        public KabpImplementation(IKabpMapper mapper) : base(mapper)
        {
        }

        public KabpImplementation(IKabpMapper mapper, ElvoNex.Datenzugriff.IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
        }
    }
}
