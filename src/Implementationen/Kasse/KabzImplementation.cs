/*
 * Serves Kabz records through the shared generic base and has no members of its own. The
 * parameterless constructor passes no mapper and sets _Erzeuge to the factory method instead. The
 * other constructors take a mapper and optionally a session factory.
 */
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Kasse.Basis.Datenzugriff;

namespace Implementationen.Kasse
{
    public class KabzImplementation : ImplementationenBasis<Kabz, IKabzMapper>, IKabzService
    {
        public KabzImplementation() : base(null)
        {
            _Erzeuge = DatenMapperFabrik.Erzeuge<IKabzMapper>;
        }

        public KabzImplementation(IKabzMapper mapper) : base(mapper)
        {
        }

        public KabzImplementation(IKabzMapper mapper, ElvoNex.Datenzugriff.IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
        }
    }
}
