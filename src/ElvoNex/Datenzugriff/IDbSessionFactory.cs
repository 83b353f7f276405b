namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Vom Aufrufer übergeben: liefert den Datenbankzugriff, mit dem ein Service ohne InitialisiereImplementation arbeitet.
    /// </summary>
    public interface IDbSessionFactory
    {
        IDbZugriff ErzeugeDbZugriff();
    }
}
