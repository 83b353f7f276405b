/*
 * Checks Mandant, guts_key_guta and guts_nummer of a Guts in that order, returning a FehlerObjekt
 * for the first unset one, its text taken from the resource manager.
 */
using ElvoNex.Resourcen;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Extensions;

namespace Implementationen
{
	public class GutscheinValidator : IGutscheinValidator
	{
		#region internal Felder

		private readonly IWinWaResourcenManager _Resourcen;

		#endregion internal Felder

		public GutscheinValidator()
			: this(new WinWaResourcenManager())
		{ }

		public GutscheinValidator(IWinWaResourcenManager resourcen)
		{
			_Resourcen = resourcen;
		}

        public FehlerObjekt Validate(Guts guts)
        {
			if (guts.Mandant == 0)
			{
				// Every check passes FehlerNummer.KeinFehler, with the same string as error key
				// and resource key.
				return new FehlerObjekt("MandantNichtFestgelegt", _Resourcen["MandantNichtFestgelegt"], FehlerNummer.KeinFehler);
			}
			if (guts.guts_key_guta == 0)
			{
				return new FehlerObjekt("GutscheinArtNichtFestgelegt", _Resourcen["GutscheinArtNichtFestgelegt"], FehlerNummer.KeinFehler);
			}
			if (guts.guts_nummer.IsNullOrWhiteSpace())
			{
				return new FehlerObjekt("GutscheinNummerNichtFestgelegt", _Resourcen["GutscheinNummerNichtFestgelegt"], FehlerNummer.KeinFehler);
			}
			// Reached only when all three checks pass.
			return new FehlerObjekt();
		}
    }
}
