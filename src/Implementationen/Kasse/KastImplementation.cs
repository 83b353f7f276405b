/*
 * Serves Kast records through the shared generic implementation base and has no members of its
 * own. The constructors only choose a default or given mapper, and optionally a session factory.
 */
using ElvoNex.Datenzugriff;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Datenzugriff.Kasse;

namespace Implementationen.Kasse
{
    public class KastImplementation : ImplementationenBasis<Kast, IKastMapper>, IKastService
    {
        public KastImplementation() : base(new KastMapper())
        {
        }

        public KastImplementation(IKastMapper mapper) : base(mapper)
        {
        }

        public KastImplementation(IKastMapper mapper, ElvoNex.Datenzugriff.IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
        }
    }
}
