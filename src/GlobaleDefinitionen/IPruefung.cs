namespace GlobaleDefinitionen
{
    /// <summary>
    /// Prüft ein Datenobjekt, bei angegebenem Feldnamen nur dieses Feld.
    /// </summary>
    public interface IPruefung
    {
        FehlerObjekt Pruefe(IAbbildung element, string propertyName = "");
    }
}
