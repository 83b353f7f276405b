using System.ServiceModel;


namespace GlobaleDefinitionen.Kasse
{
    /// <summary>
    /// The branch lookup is also offered as a WCF contract.
    /// </summary>
    [ServiceContract]
    public interface IFiliService : IImplementation<Fili>
    {
    #region Methoden

    /// <summary>
	/// Liefert einen Filialschlüssel
	/// </summary>
	/// <param name="serverParameter">Die ServerParameter-Instanz</param>
	/// <param name="filialNummer">Die Nummer der Filiale</param>
	/// <returns>Ein Filialschlüssel</returns>
	int ErmittleFilialSchluessel(ServerParameter serverParameter, int filialNummer);

    #endregion
    }
}
