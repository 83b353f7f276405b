/*
 * Contract for checking a Guts record, reporting the outcome as FehlerObjekt.
 */
using GlobaleDefinitionen;

namespace Implementationen
{
	public interface IGutscheinValidator
	{
		FehlerObjekt Validate(Guts guts);
	}
}
