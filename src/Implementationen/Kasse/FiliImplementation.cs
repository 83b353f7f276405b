using System;
using System.ServiceModel;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Datenzugriff;

namespace Implementationen.Kasse
{
   /// <summary>
   /// Die Implementierung des IFiliService-Interfaces.
   /// </summary>
   public class FiliImplementation : ImplementationenBasis<Fili, IFiliMapper>, IFiliService
   {
      /// <summary>
      /// Der Standardkonstruktor
      /// </summary>
      public FiliImplementation()
         : base(new FiliMapper())
      {}


      /// <summary>
      /// Konstruktor mit Interface-Parameter
      /// </summary>
      public FiliImplementation(IFiliMapper mapper)
         : base(mapper)
      {}

      /// <summary>
      /// Konstruktor mit allen Interface-Parametern
      /// </summary>
      public FiliImplementation(IFiliMapper mapper, IDbSessionFactory sessionFactory)
         : base(mapper, sessionFactory)
      {
      }

      /// <summary>
      /// Ermittelt den Schlüssel(fili_satz) der Filiale mit der übergebenen Filialnummer.
      /// </summary>
      /// <param name="serverParameter">Die übergebenen ServerParameter</param>
      /// <param name="filialNummer">Die Filialnummer der gesuchten Filiale</param>
      /// <returns>Den Filialschlüssel, bei einem Fehler -1.</returns>
      public int ErmittleFilialSchluessel(ServerParameter serverParameter, int filialNummer)
      {
         // Errors are not passed on as faults; the caller must check for -1.
         try
         {
            return Mapper.ErmittleFilialSchluessel(serverParameter, filialNummer);
         } catch (Exception ex)
         {
            // Logs under the fixed name "User" when no server parameters were given, so logging
            // itself does not throw.
            LogSchreiber.SchreibeException(ex, serverParameter == null ? "User" : serverParameter.UserId, "IPOS");
            return -1;
         }
      }
   }
}
