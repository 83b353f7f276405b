/*
 * Demonstrates the services end to end. It obtains one database access from DatenzugriffFabrik and
 * passes it to each service through InitialisiereImplementation before any other call on that
 * service. It then clears, saves and reads branches, a till option, vouchers, and a customer with
 * an address, printing results to the console. All calls share one ServerParameter for mandant 9
 * and one empty filter list.
 */
using System;
using System.Collections.Generic;
using ElvoNex.Datenzugriff;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;

namespace Beispiel
{
    /// <summary>
    /// Ein Aufrufer: erzeugt die Services, übergibt ihnen den Zugriff aus DatenzugriffFabrik und ruft sie auf.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Erzeuge accepts only IDbZugriff as its type argument and reads the connection string
            // named after Anwendungsdaten.DbVerbindung. That property is SqlServer, the enum
            // default, if never set, so the configuration needs an entry with that name.
            var zugriff = DatenzugriffFabrik.Erzeuge<IDbZugriff>();
            var sp = new ServerParameter { Mandant = 9, Editor = 1, UserId = "beispiel" };
            var alle = new List<Filterkriterium>();

            var filialen = new FiliImplementation();
            // The same access object is reused for every service below; each service gets it
            // before its first call.
            filialen.InitialisiereImplementation(zugriff);
            filialen.LoescheFuerFilter(sp, alle);
            filialen.Speichere(sp, new Fili { fili_mandant = 9, fili_key_fili = 3, fili_fili = 103, fili_kurz = "Bonn" });
            Console.WriteLine("Filiale 103 hat den Schlüssel " + filialen.ErmittleFilialSchluessel(sp, 103));

            var optionen = new OptiKasseImplementation();
            optionen.InitialisiereImplementation(zugriff);
            optionen.SpeichereNeueOption(sp, new OptiKasse { opti_mandant = 9, opti_option = 4711, opti_pcname = "", opti_bezeichnung = "Bonkopien", opti_typ = "N", opti_wert = "2", opti_editdat = DateTime.Now });
            Console.WriteLine("Option 4711 (Bonkopien): " + optionen.HoleIntWert(sp, 4711));

            var gutscheine = new GutsImplementation();
            gutscheine.InitialisiereImplementation(zugriff);
            gutscheine.LoescheFuerFilter(sp, alle);
            // An empty Fehlermeldungen list in the returned FehlerObjekt means success, so a
            // printed count of 0 is the success case.
            var fehler = gutscheine.GutscheineErzeugen(sp, new NeueGutscheine { Anzahl = 2, Vorsatz = "BSP", Startnummer = 1, Wert = 20m, GueltigVon = DateTime.Today, GueltigBis = DateTime.Today.AddYears(1), KassID = 3, GutaID = 1 });
            Console.WriteLine("Gutscheine erzeugt, Fehler: " + fehler.Fehlermeldungen.Count);
            foreach (var nummer in new[] { "BSP1", "BSP2", "BSP3" })
            {
                // The loop prints "nicht vorhanden" for every number for which Hole returns null.
                var guts = gutscheine.Hole(sp, nummer);
                Console.WriteLine(nummer + ": " + (guts == null ? "nicht vorhanden" : guts.guts_betrag_erstellt + " gültig bis " + guts.guts_gueltig_bis.Value.ToShortDateString()));
            }

            var kunden = new KundKasseImplementation();
            kunden.InitialisiereImplementation(zugriff);
            kunden.LoescheFuerFilter(sp, alle);
            kunden.Speichere(sp, new KundKasse { kund_mandant = 9, kund_key_kund = 900, kund_kurz = "Meier", kund_editdat = DateTime.Now, kund_anlagedatum = DateTime.Now });
            var adressen = new AdreKasseImplementation();
            adressen.InitialisiereImplementation(zugriff);
            adressen.LoescheFuerFilter(sp, alle);
            adressen.Speichere(sp, new AdreKasse { adre_mandant = 9, adre_key_adre = 900, adre_typ = 1, adre_name1 = "Hans Meier", adre_ort = "Bonn", adre_editdat = DateTime.Now });
            // HoleKundenDaten takes mandant and customer key directly rather than the
            // ServerParameter; 9 and 900 match the customer and address saved above.
            var kunde = kunden.HoleKundenDaten(9, 900);
            Console.WriteLine($"Kunde {kunde.kund_key_kund} {kunde.kund_kurz}: {kunde.Adressen.Count} Adresse(n), erste: {kunde.Adressen[0].adre_name1}, {kunde.Adressen[0].adre_ort}");
        }
    }
}
