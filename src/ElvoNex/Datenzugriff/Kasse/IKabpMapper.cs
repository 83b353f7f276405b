/*
 * Binds the generic table mapper to Kabp records without adding members.
 */
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IKabpMapper : IDatenMapper<Kabp>
    {
    }
}
