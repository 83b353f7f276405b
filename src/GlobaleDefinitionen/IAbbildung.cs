using System;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Ein Datenobjekt, das eine Tabellenzeile abbildet.
    /// </summary>
    public interface IAbbildung
    {
        IComparable Kennzeichen { get; }

        object Schluessel { get; }

        string Bezeichnung { get; }
    }
}
