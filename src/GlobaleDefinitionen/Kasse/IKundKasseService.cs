using System.ServiceModel;

namespace GlobaleDefinitionen.Kasse
{
	[ServiceContract]
    public interface IKundKasseService : IImplementation<KundKasse>
    {
	    #region Methoden

	    /// <summary>
	    /// The customer key is nullable here, unlike the int key in ErmittleNochOffenenGwvWertFuer.
	    /// </summary>
	    KundKasse HoleKundenDaten(byte mandant, int? keyKund);

	    /// <summary>
	    /// Liefert die Summe aller offenen, bzw. nichtfrankierte/verhaftete Gutschein-Werte für einen Kunden
	    /// </summary>
	    /// <param name="serverParameter">Die ServerParameter-Instanz</param>
	    /// <param name="keyKund">Der KundenSchluessel</param>
	    /// <returns>Eine Summe</returns>
	    decimal ErmittleNochOffenenGwvWertFuer(ServerParameter serverParameter, int keyKund);

	    #endregion
    }
}
