using System.ServiceModel;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Datenzugriff;
using ElvoNex.Kasse.Basis.Datenzugriff;

namespace Implementationen.Kasse
{
   /// <summary>
   /// Die Implementierung des IAdreKasseService-Interfaces.
   /// </summary>
   public class AdreKasseImplementation : ImplementationenBasis<AdreKasse, IAdreKasseMapper>, IAdreKasseService
   {
      /// <summary>
      /// Der Standardkonstruktor
      /// </summary>
      public AdreKasseImplementation() : base(null)
      {
         // With no mapper, base gets null and the mapper is created later through this factory
         // delegate.
         _Erzeuge = DatenMapperFabrik.Erzeuge<IAdreKasseMapper>;
      }

      /// <summary>
      /// Konstruktor mit Interface-Parameter
      /// </summary>
      public AdreKasseImplementation(IAdreKasseMapper mapper)
         : base(mapper)
      {
      }

      /// <summary>
      /// Konstruktor mit allen Interface-Parametern
      /// </summary>
      public AdreKasseImplementation(IAdreKasseMapper mapper, IDbSessionFactory sessionFactory)
         : base(mapper, sessionFactory)
      {
      }
   }
}
