/*
 * Binds the generic table mapper to KdapKasse records without adding members.
 */
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IKdapKasseMapper : IDatenMapper<KdapKasse>
    {
    }
}
