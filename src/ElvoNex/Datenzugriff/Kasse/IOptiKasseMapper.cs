/*
 * Extends the generic OptiKasse data mapper with a query returning a list of entries for an
 * optiOption value.
 */
using System.Collections.Generic;

using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
namespace ElvoNex.Datenzugriff.Kasse
{
    public interface IOptiKasseMapper : IDatenMapper<OptiKasse>
    {
	    IList<OptiKasse> HoleFuerOption(ServerParameter parameter, int optiOption);
    }
}
