/*
 * Adds to the generic table operations the creation of voucher batches, lookup by voucher number,
 * and saving an updated voucher together with filter criteria.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IGutsService : IImplementation<Guts>
    {
        FehlerObjekt GutscheineErzeugen(ServerParameter parameter, NeueGutscheine gutscheine);

        Guts Hole(ServerParameter serverParameter, string gutscheinNummer);

        FehlerObjekt SpeichereAktualisierten(ServerParameter serverParameter, Guts element, IList<Filterkriterium> filterkriterien);
    }
}
