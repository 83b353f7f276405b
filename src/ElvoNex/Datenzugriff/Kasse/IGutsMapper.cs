/*
 * Extends the generic Guts data mapper with a save method taking ServerParameter.
 */
using GlobaleDefinitionen;

namespace ElvoNex.Datenzugriff.Kasse
{
     public interface IGutsMapper : IDatenMapper<Guts>
    {
	    void SpeichereAktalisierten(ServerParameter serverParameter, Guts element);
    }
}
