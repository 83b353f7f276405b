namespace GlobaleDefinitionen.Kasse
{
  /// <summary>
  /// Prüfung für <see cref="Fili">Filialen</see>
  /// </summary>
  public class FiliPruefung : PruefungBasis<Fili>
  {
    /// <summary>
    /// Führt spezifische Pürfungen für eine Abbildung aus.
    /// </summary>
    /// <param name="element">Abzubildender Wert</param>
    /// <param name="propertyName">Zu prüfendes Feld</param>
    /// <returns>Fehlermeldung, wenn Wert ungültig</returns>
    public override FehlerObjekt FuehrePruefungenDurch(Fili element, string propertyName)
    {
      // No checks are made for Fili yet, so an empty FehlerObjekt is returned and every field is
      // reported as valid.
      return new FehlerObjekt();
    }
  }
}
