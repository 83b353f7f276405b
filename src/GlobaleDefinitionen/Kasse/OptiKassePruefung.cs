namespace GlobaleDefinitionen.Kasse
{
  /// <summary>
  /// Prüfung für <see cref="OptiKasse">Kasse Optionen</see>
  /// </summary>
  public class OptiKassePruefung : PruefungBasis<OptiKasse>
  {
    /// <summary>Führt spezifische Pürfungen für eine Abbildung aus.</summary>
    /// <param name="element">Abzubildender Wert</param>
    /// <param name="propertyName">Zu prüfendes Feld</param>
    /// <returns>Fehlermeldung, wenn Wert ungültig</returns>
    public override FehlerObjekt FuehrePruefungenDurch(OptiKasse element, string propertyName)
    {
      // The type rule in IstGueltig is not applied here, so IDataErrorInfo reports no error even
      // for an unknown option type.
      return new FehlerObjekt();
    }
  }
}
