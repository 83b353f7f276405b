/*
 * Binds the generic table mapper to Kast records without adding members.
 */
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IKastMapper : IDatenMapper<Kast>
    {
    }
}
