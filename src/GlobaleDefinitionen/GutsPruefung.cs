namespace GlobaleDefinitionen
{
  /// <summary>
  /// Prüfung für <see cref="Guts">Gutscheine</see>
  /// </summary>
  public class GutsPruefung : PruefungBasis<Guts>
  {
    public override FehlerObjekt FuehrePruefungenDurch(Guts element, string propertyName)
    {
      return new FehlerObjekt();
    }
  }
}
