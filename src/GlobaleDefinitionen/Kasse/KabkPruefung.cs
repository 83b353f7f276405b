namespace GlobaleDefinitionen.Kasse
{
  /// <summary>
  /// Prüfung für <see cref="Kabk">Kassenzettelkopf</see>
  /// </summary>
  public class KabkPruefung : PruefungBasis<Kabk>
  {
    /// <summary>
    /// Führt spezifische Pürfungen für eine Abbildung aus.
    /// </summary>
    /// <param name="element">Abzubildender Wert</param>
    /// <param name="propertyName">Zu prüfendes Feld</param>
    /// <returns>Fehlermeldung, wenn Wert ungültig</returns>
    public override FehlerObjekt FuehrePruefungenDurch(Kabk element, string propertyName)
    {
      // No checks are made for Kabk yet, so an empty FehlerObjekt is returned and every field is
      // reported as valid.
      return new FehlerObjekt();
    }
  }
}
