/*
 * Carries the values for one query as strings, so an unset value stays null instead of defaulting
 * to 0. EnthaeltDieNrDasPraefix checks the number against the prefix, and ToString formats the
 * values as text. Equality and hashing compare all ten properties by value.
 */
using System;

namespace GlobaleDefinitionen.Kasse
{
    /// <summary>
    /// Parameterobjekt für die Datenbankabfrage zur Ermittlung der Daten. Die Eigenschaften sind alle als string ausgeführt
    /// um auch Nullwerte übegeben zu können. Bei bspw. int würde das erste Element = 0 gesetzt werden was nicht Sinn der Sache ist
    /// </summary>
    public class GutscheinVerkaufsParameter : IEquatable<GutscheinVerkaufsParameter>
    {
        public string GutscheinNummer { get; set; }
        public string BisDatum { get; set; }
        public string VonDatum { get; set; }
        public string Gutscheinart { get; set; }
        public string Startwert { get; set; }
        public string GutscheinNrPraefix { get; set; }
        public string GutscheinTyp { get; set; }
        public string KeyFili { get; set; }
        public string Kasse { get; set; }
        public string KeyPers { get; set; }

        /// <summary>
        /// True when both number and prefix are null or empty; otherwise true only when both are
        /// set and the number begins with the prefix. For example, "AB123" with "AB" is true, "123"
        /// with no prefix is false, and no number with prefix "AB" is false. StartsWith(string)
        /// compares culture-sensitively.
        /// </summary>
        public bool EnthaeltDieNrDasPraefix()
        {
            if (string.IsNullOrEmpty(GutscheinNummer) && string.IsNullOrEmpty(GutscheinNrPraefix))
                return true;

            return !string.IsNullOrEmpty(GutscheinNummer) && !string.IsNullOrEmpty(GutscheinNrPraefix) &&
                   GutscheinNummer.StartsWith(GutscheinNrPraefix);
        }

        public override string ToString()
        {
            // KeyPers is not in this text, so two parameter sets that differ only there print
            // identically while Equals still tells them apart.
            return string.Format("Nr. {0}, von Datum: {1}, bis Datum: {2}, Art: {3}, Startwert: {4}, Praefix: {5}, Typ: {6}, KeyFili: {7}, Kasse: {8}", 
                GutscheinNummer, VonDatum, BisDatum, Gutscheinart, Startwert, GutscheinNrPraefix, GutscheinTyp, KeyFili, Kasse);
        }

        #region IEquatable<GutscheinVerkaufsParameter> Members

        /// <summary>
        /// string.Equals compares ordinally and case-sensitively. It treats two nulls as equal, but
        /// null and empty as different.
        /// </summary>
        public bool Equals(GutscheinVerkaufsParameter other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return string.Equals(GutscheinNummer, other.GutscheinNummer) &&
                   string.Equals(BisDatum, other.BisDatum) &&
                   string.Equals(VonDatum, other.VonDatum) &&
                   string.Equals(Gutscheinart, other.Gutscheinart) &&
                   string.Equals(Startwert, other.Startwert) &&
                   string.Equals(GutscheinNrPraefix, other.GutscheinNrPraefix) &&
                   string.Equals(GutscheinTyp, other.GutscheinTyp) &&
                   string.Equals(KeyFili, other.KeyFili) &&
                   string.Equals(Kasse, other.Kasse) &&
                   string.Equals(KeyPers, other.KeyPers);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires the exact same runtime type, so a derived-type instance never equals a base
            // instance even when all values match.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((GutscheinVerkaufsParameter) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply by 397 wrap on overflow instead of throwing. Null
            // properties contribute 0, and the same ten properties as in Equals are folded in, so
            // equal objects hash alike. All properties are settable, so changing one after the
            // object is stored in a hash-based collection leaves it under its old hash.
            unchecked
            {
                int hashCode = (GutscheinNummer != null ? GutscheinNummer.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (BisDatum != null ? BisDatum.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (VonDatum != null ? VonDatum.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Gutscheinart != null ? Gutscheinart.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Startwert != null ? Startwert.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (GutscheinNrPraefix != null ? GutscheinNrPraefix.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (GutscheinTyp != null ? GutscheinTyp.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (KeyFili != null ? KeyFili.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Kasse != null ? Kasse.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (KeyPers != null ? KeyPers.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(GutscheinVerkaufsParameter left, GutscheinVerkaufsParameter right)
        {
            // Static object.Equals returns true for two nulls and false for one null before
            // calling the overridden Equals, so comparing against null does not throw.
            return Equals(left, right);
        }

        public static bool operator !=(GutscheinVerkaufsParameter left, GutscheinVerkaufsParameter right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
