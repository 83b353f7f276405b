/*
 * Validates an element in two stages and gathers all messages in one FehlerObjekt. First, each
 * public property carrying StringLaenge has its text length checked. Then the subclass's
 * FuehrePruefungenDurch runs, and its messages are appended to the same result. A non-empty
 * propertyName limits the length check to that property and is passed on to the subclass.
 */
using System;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Prüft die mit [StringLaenge] erklärten Längen und danach die eigenen Prüfungen der Abbildung.
    /// </summary>
    public abstract class PruefungBasis<T> : IPruefung where T : class, IAbbildung
    {
        public FehlerObjekt Pruefe(IAbbildung element, string propertyName = "")
        {
            var ergebnis = new FehlerObjekt();
            foreach (var property in element.GetType().GetProperties())
            {
                var stringLaenge = (StringLaengeAttribute)Attribute.GetCustomAttribute(property, typeof(StringLaengeAttribute));
                // With propertyName "kund_kurz", every other property is skipped, even one that
                // has the attribute.
                if (stringLaenge == null || (!string.IsNullOrEmpty(propertyName) && property.Name != propertyName))
                {
                    continue;
                }

                var wert = property.GetValue(element) as string;
                // Null or non-string values are never reported, and a length equal to Laenge
                // passes.
                if (wert != null && wert.Length > stringLaenge.Laenge)
                {
                    ergebnis.Add(property.Name, $"{property.Name} darf höchstens {stringLaenge.Laenge} Zeichen lang sein.");
                }
            }

            // The subclass checks still run when length errors were found; a wrong element type
            // fails at this cast.
            ergebnis.AddRange(FuehrePruefungenDurch((T)element, propertyName).Fehlermeldungen);
            return ergebnis;
        }

        public abstract FehlerObjekt FuehrePruefungenDurch(T element, string propertyName);
    }
}
