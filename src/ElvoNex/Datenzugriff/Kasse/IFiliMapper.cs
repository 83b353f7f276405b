/*
 * Extends the generic Fili data mapper with an int lookup by filialNummer.
 */
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IFiliMapper : IDatenMapper<Fili>
    {
	    int ErmittleFilialSchluessel(ServerParameter serverParameter, int filialNummer);
    }
}
