/*
 * Serves Kbus records through the shared generic base. Its only operation of its own,
 * AktualisiereStatusFuer, hands a receipt and a status straight to the mapper and returns the
 * mapper's error object unchanged.
 */
using System.ServiceModel;
using ElvoNex.Datenzugriff;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Kasse.Basis;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;

namespace Implementationen.Kasse
{
    public class KbusImplementation : ImplementationenBasis<Kbus, IKbusMapper>, IKbusService
    {
        public KbusImplementation() : base(new KbusMapper())
        {
        }

        public KbusImplementation(IKbusMapper mapper) : base(mapper)
        {
        }

        public KbusImplementation(IKbusMapper mapper, IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
        }

        public FehlerObjekt AktualisiereStatusFuer(ServerParameter serverParameter, Kassenbon kassenbon, int status)
        {
            return Mapper.AktualisiereStatusFuer(serverParameter, kassenbon, status);
        }
    }
}
