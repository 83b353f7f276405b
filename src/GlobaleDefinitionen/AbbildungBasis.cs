using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Basis der Datenobjekte: Änderungsmeldung, Bearbeitungsstand, Prüfmeldungen und die Gleichheit über die ID,
    /// die jede Abbildung aus ihren Schlüsselfeldern bildet.
    /// </summary>
    public abstract class AbbildungBasis : IAbbildung, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public abstract IComparable Kennzeichen { get; }

        public abstract object Schluessel { get; }

        public abstract string Bezeichnung { get; }

        public ElementStatus Status { get; set; }

        public virtual bool IstGueltig()
        {
            return true;
        }

        /// <summary>
        /// Die Meldungen der Prüfung für eine Spalte, bei leerem Spaltennamen für das ganze Element; leer, wenn gültig.
        /// </summary>
        public string ErmittleFehlermeldung(string spaltenName, IPruefung pruefung, IAbbildung element)
        {
            return string.Join(Environment.NewLine, pruefung.Pruefe(element, spaltenName).Fehlermeldungen.Select(f => f.Fehlermeldung));
        }

        protected abstract Dictionary<string, object> _ErmittleID();

        /// <summary>
        /// Bildet die ID aus abwechselnd Feldname und Wert.
        /// </summary>
        protected Dictionary<string, object> ErzeugeID(params object[] namenUndWerte)
        {
            var id = new Dictionary<string, object>();
            for (var i = 0; i < namenUndWerte.Length; i += 2)
            {
                id[(string)namenUndWerte[i]] = namenUndWerte[i + 1];
            }

            return id;
        }

        /// <summary>
        /// Übernimmt einen geänderten Wert, markiert ein unverändert gelesenes Element als geändert und meldet die Änderung.
        /// </summary>
        protected void CheckPropertyChanged<T>(string propertyName, ref T feld, ref T wert)
        {
            if (EqualityComparer<T>.Default.Equals(feld, wert))
            {
                return;
            }

            feld = wert;
            if (Status == ElementStatus.Unveraendert)
            {
                Status = ElementStatus.Geaendert;
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override bool Equals(object obj)
        {
            var andere = obj as AbbildungBasis;
            return andere != null && andere.GetType() == GetType() && _ErmittleID().OrderBy(e => e.Key).SequenceEqual(andere._ErmittleID().OrderBy(e => e.Key));
        }

        public override int GetHashCode()
        {
            return _ErmittleID().Aggregate(0, (hash, e) => unchecked(hash * 397 ^ (e.Value == null ? 0 : e.Value.GetHashCode())));
        }
    }
}
