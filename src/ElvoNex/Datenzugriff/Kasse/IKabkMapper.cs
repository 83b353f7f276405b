/*
 * Binds the generic table mapper to Kabk records without adding members.
 */
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IKabkMapper : IDatenMapper<Kabk>
    {
    }
}
