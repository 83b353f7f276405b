/*
 * Serves Kabk records through the shared generic implementation base and has no members of its
 * own. The constructors only choose a default or given mapper, and optionally a session factory.
 */
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Datenzugriff.Kasse;

namespace Implementationen.Kasse
{
    public class KabkImplementation : ImplementationenBasis<Kabk, IKabkMapper>, IKabkService
    {
        public KabkImplementation() : base(new KabkMapper())
        {
        }

        public KabkImplementation(IKabkMapper mapper) : base(mapper)
        {
        }

        public KabkImplementation(IKabkMapper mapper, ElvoNex.Datenzugriff.IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
        }
    }
}
