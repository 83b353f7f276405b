using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Extensions
{
    public static class Erweiterungen
    {
        public static bool IsNullOrWhiteSpace(this string wert)
        {
            return string.IsNullOrWhiteSpace(wert);
        }

        /// <summary>
        /// Zwei Listen sind gleich, wenn beide fehlen oder sie dieselben Elemente in derselben Reihenfolge haben.
        /// </summary>
        public static bool IstGleich<T>(this IList<T> liste, IList<T> andere)
        {
            return ReferenceEquals(liste, andere) || (liste != null && andere != null && liste.SequenceEqual(andere));
        }
    }
}
