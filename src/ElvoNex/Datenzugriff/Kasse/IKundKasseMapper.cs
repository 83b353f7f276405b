/*
 * Extends the generic KundKasse data mapper with a decimal sum queried per keyKund value.
 */
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IKundKasseMapper : IDatenMapper<KundKasse>
    {
	    decimal ErmittleNochOffenenGwvWertFuer(ServerParameter serverParameter, int keyKund);
    }
}
