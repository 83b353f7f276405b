/*
 * Binds the generic table mapper to Kabz records without adding members.
 */
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IKabzMapper : IDatenMapper<Kabz>
    {
    }
}
