/*
 * Bundles one register receipt with its customer, Kennzeichen, register start, header, positions
 * and payments into a serialisable data contract that has member-wise equality. ToString turns the
 * header fields into a dotted key. Equals compares the single members with their own Equals and
 * the two lists through IstGleich. GetHashCode mixes the single members with the list counts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.Kasse;

namespace ElvoNex.Kasse.Basis
{
    [DataContract]
    public class Kassenbon : IEquatable<Kassenbon>
    {
        [DataMember] public KundKasse Kunde { get; set; }

        [DataMember] public string Kennzeichen { get; set; }

        [DataMember] public Kast Kassenstart { get; set; }

        [DataMember] public Kabk Kopf { get; set; }

        [DataMember] public IList<Kabp> Positionen { get; set; }

        [DataMember] public IList<Kabz> Zahlungen { get; set; }

        public override string ToString()
        {
            if (Kopf == null)
            {
                // Without a header no key can be built, so the result is empty even when
                // Kennzeichen is set.
                return string.Empty;
            }

            // Example: mandant 1, branch 12, register 3, register start 45, receipt 678 and
            // Kennzeichen "X" give "1.12.3.45.678,X".
            return $"{Kopf.kabk_mandant}.{Kopf.kabk_key_fili}.{Kopf.kabk_kasse}.{Kopf.kabk_key_kast}.{Kopf.kabk_bonnr},{Kennzeichen}";
        }

        public bool Equals(Kassenbon other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Lists are compared element by element with IstGleich.
            return Equals(Kunde, other.Kunde) && string.Equals(Kennzeichen, other.Kennzeichen) && Equals(Kassenstart, other.Kassenstart) && Equals(Kopf, other.Kopf) && Positionen.IstGleich(other.Positionen) && Zahlungen.IstGleich(other.Zahlungen);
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

            // The types must match exactly, so an instance of a derived class never equals a plain
            // Kassenbon, even with equal members.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Kassenbon)obj);
        }

        public override int GetHashCode()
        {
            // Combines the fields with the factor 397; overflow wraps. Lists add their length, as
            // equal lists may be separate instances.
            unchecked
            {
                // Null members count as 0, so two receipts whose members are all null hash alike.
                var hashCode = Kunde != null ? Kunde.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (Kennzeichen != null ? Kennzeichen.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Kassenstart != null ? Kassenstart.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Kopf != null ? Kopf.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Positionen != null ? Positionen.Count : 0);
                hashCode = (hashCode * 397) ^ (Zahlungen != null ? Zahlungen.Count : 0);
                return hashCode;
            }
        }
    }
}
