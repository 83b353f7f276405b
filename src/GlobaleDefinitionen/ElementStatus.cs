namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Bearbeitungsstand eines Datenobjekts; er entscheidet beim Speichern zwischen Insert und Update.
    /// </summary>
    public enum ElementStatus
    {
        /// <summary>Noch nicht in der Datenbank: Speichern fügt es ein.</summary>
        Neu,
        /// <summary>Gelesen und danach geändert: Speichern aktualisiert es.</summary>
        Geaendert,
        /// <summary>Aus der Datenbank gelesen und nicht geändert: Speichern schreibt nichts.</summary>
        Unveraendert,
        /// <summary>Lokal geändert: Speichern aktualisiert es.</summary>
        LokalGeaendert
    }
}
