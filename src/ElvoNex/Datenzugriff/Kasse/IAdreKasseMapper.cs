/*
 * Binds the generic table mapper to AdreKasse records without adding members.
 */
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IAdreKasseMapper : IDatenMapper<AdreKasse>
    {
    }
}
