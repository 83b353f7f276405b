using System;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Auftrag für einen Stapel neuer Gutscheine: Anzahl, Nummern aus Vorsatz und Startnummer, Wert und Gültigkeit.
    /// </summary>
    public class NeueGutscheine
    {
        public int Anzahl { get; set; }

        public string Vorsatz { get; set; }

        public int Startnummer { get; set; }

        public decimal Wert { get; set; }

        public DateTime GueltigVon { get; set; }

        public DateTime? GueltigBis { get; set; }

        public int KassID { get; set; }

        public int GutaID { get; set; }

        public bool? GutscheineFuerVerkaufBestimmt { get; set; }
    }
}
