using System.Collections.Generic;
using System.Collections.ObjectModel;
using GlobaleDefinitionen;

namespace ElvoNex.Datenzugriff
{
    /// <summary>
    /// Führt die Filterabfrage eines Mappers aus.
    /// </summary>
    public interface IDatenMapperListenVerarbeitung<T>
    {
        ObservableCollection<T> HoleAlle(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien);
    }
}
