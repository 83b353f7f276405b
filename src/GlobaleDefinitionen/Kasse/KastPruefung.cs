namespace GlobaleDefinitionen.Kasse
{
  /// <summary>
  /// Prüfung für <see cref="Kast">Vorgang - Dienste</see>
  /// </summary>
  public class KastPruefung : PruefungBasis<Kast>
  {
    /// <summary>
    /// Führt spezifische Pürfungen für eine Abbildung aus.
    /// </summary>
    /// <param name="element">Abzubildender Wert</param>
    /// <param name="propertyName">Zu prüfendes Feld</param>
    /// <returns>Fehlermeldung, wenn Wert ungültig</returns>
    public override FehlerObjekt FuehrePruefungenDurch(Kast element, string propertyName)
    {
      // No checks are made for Kast yet, so an empty FehlerObjekt is returned and every field is
      // reported as valid.
      return new FehlerObjekt();
    }
  }
}
