using System;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die höchste Länge eines Textfeldes, wie die Tabellenspalte sie erlaubt.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StringLaengeAttribute : Attribute
    {
        public StringLaengeAttribute(int laenge)
        {
            Laenge = laenge;
        }

        public int Laenge { get; private set; }
    }
}
