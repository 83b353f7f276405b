using System;
using System.Globalization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Wandelt die als Text gespeicherten Werte in den verlangten Typ.
    /// </summary>
    public static class TypCaster
    {
        /// <summary>
        /// Ein Wahrheitswert darf als Zahl stehen (0 ist falsch) oder als True/False.
        /// </summary>
        public static T CastStringToT1<T>(string wert)
        {
            int zahl;
            if (typeof(T) == typeof(bool) && int.TryParse(wert, out zahl))
            {
                return (T)(object)(zahl != 0);
            }

            return (T)Convert.ChangeType(wert, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
