/*
 * Tests reading customer data with addresses and contact persons, and the remaining staff voucher
 * amount, against the test database. Before each test the constructor drops the cached encryption
 * answer and deletes Mandants 1 to 3 from the five tables, so every test starts empty.
 * _LegeKundenAn writes customer 601 with three addresses and three contacts through separate
 * implementations. The tests then read through KundKasseImplementation, initialised directly in
 * one test and built from a mapper and a session factory in another.
 */
using System;
using System.Linq;
using ElvoNex.Datenzugriff.Kasse;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Kundendaten mit Adressen und Ansprechpartnern, und der noch offene Wert des Mitarbeiter-Gutscheinkontingents.
    /// </summary>
    public class KundKasseTests
    {
        public KundKasseTests()
        {
            // Drops the cached answer, so the mapper factory decides again for the plain database.
            TestDatenbank.VergesseVerschluesselung();
            var zugriff = TestDatenbank.Zugriff();
            foreach (var tabelle in new[] { "kund", "adre", "kdap", "kgwv", "mans" })
            {
                // The table name also serves as the prefix of its Mandant column, for example
                // kund_mandant.
                TestDatenbank.FuehreAus(zugriff, $"DELETE FROM {tabelle} WHERE {tabelle}_mandant IN (1, 2, 3)");
            }
        }

        [Fact]
        public void KundeMitAdressenUndNichtGeloeschtenAnsprechpartnern()
        {
            _LegeKundenAn(1, "Eins");
            _LegeKundenAn(2, "Zwei");
            var service = new KundKasseImplementation();
            service.InitialisiereImplementation(TestDatenbank.Zugriff());

            foreach (var (mandant, name) in new[] { ((byte)1, "Eins"), ((byte)2, "Zwei") })
            {
                // Key 601 exists under both Mandant 1 and Mandant 2, and each read must see only
                // its own name.
                var kunde = service.HoleKundenDaten(mandant, 601);
                Assert.Equal(name, kunde.kund_kurz);
                // Only the addresses with key 601 are attached, so Eins gets Eins1 and Eins2.
                // Address 602 is left out.
                Assert.Equal(new[] { name + "1", name + "2" }, kunde.Adressen.Select(a => a.adre_name1).OrderBy(n => n));
                // Of the three contacts, only the one with neither deleditor nor deldat is
                // returned.
                Assert.Equal(name + " aktiv", kunde.Ansprechpartner.Single().kdap_name);
            }

            // An unknown customer yields an object with key 0 and empty lists, not null.
            var unbekannt = service.HoleKundenDaten(1, 699);
            Assert.Equal(0, unbekannt.kund_key_kund);
            Assert.Empty(unbekannt.Adressen);
            Assert.Empty(unbekannt.Ansprechpartner);
        }

        [Fact]
        public void MitSessionFactoryGebaut()
        {
            _LegeKundenAn(1, "Eins");

            // Built from a mapper and a session factory, with no call to
            // InitialisiereImplementation.
            var kunde = new KundKasseImplementation(new KundKasseMapper(), new TestSessionFactory()).HoleKundenDaten(1, 601);

            Assert.Equal("Eins", kunde.kund_kurz);
            Assert.Equal(2, kunde.Adressen.Count);
            Assert.Single(kunde.Ansprechpartner);
        }

        [Fact]
        public void NochOffenerGutscheinwert()
        {
            var zugriff = TestDatenbank.Zugriff();
            // Mandant 3 has a voucher allowance of 500.
            TestDatenbank.FuehreAus(zugriff, "INSERT INTO mans (mans_mandant, mans_gwv_betrag) VALUES (3, 500)");
            // The tuples are (key, staff flag, active flag): 611 and 612 are staff and active, 613
            // is not staff, and 614 is not active.
            foreach (var (key, mitarbeiter, aktiv) in new[] { (611, 1, 1), (612, 1, 1), (613, 0, 1), (614, 1, 0) })
            {
                TestDatenbank.FuehreAus(zugriff, "INSERT INTO kund (kund_mandant, kund_key_kund, kund_kund, kund_editor, kund_editdat, kund_anlagedatum, kund_ist_mitarbeiter, kund_gwv_aktiv) VALUES (3, @p0, @p0, 0, @p1, @p1, @p2, @p3)", key, DateTime.Today, mitarbeiter, aktiv);
            }

            // Customer 611 used 120 in the current year, while 612's 70 is booked on the previous
            // year.
            TestDatenbank.FuehreAus(zugriff, "INSERT INTO kgwv (kgwv_mandant, kgwv_key_kund, kgwv_jahr, kgwv_wert) VALUES (3, 611, @p0, 120), (3, 612, @p1, 70)", DateTime.Today.Year, DateTime.Today.Year - 1);
            var service = new KundKasseImplementation();
            service.InitialisiereImplementation(zugriff);
            var sp = TestDatenbank.Parameter(3);

            // 500 − 120 = 380 for 611. 612 gets the full 500 because last year's 70 does not
            // count. 613 and 614 get 0.
            Assert.Equal(380m, service.ErmittleNochOffenenGwvWertFuer(sp, 611));
            Assert.Equal(500m, service.ErmittleNochOffenenGwvWertFuer(sp, 612));
            Assert.Equal(0m, service.ErmittleNochOffenenGwvWertFuer(sp, 613));
            Assert.Equal(0m, service.ErmittleNochOffenenGwvWertFuer(sp, 614));
        }

        private static void _LegeKundenAn(byte mandant, string name)
        {
            var sp = TestDatenbank.Parameter(mandant);
            var kunden = new KundKasseImplementation();
            kunden.InitialisiereImplementation(TestDatenbank.Zugriff());
            kunden.Speichere(sp, new KundKasse { kund_mandant = mandant, kund_key_kund = 601, kund_kurz = name, kund_editdat = DateTime.Today, kund_anlagedatum = DateTime.Today });
            var adressen = new AdreKasseImplementation();
            adressen.InitialisiereImplementation(TestDatenbank.Zugriff());
            // Two addresses belong to 601 (typ 1 and 2), and a third under key 602 must not appear
            // on the customer.
            foreach (var (key, typ) in new[] { (601, 1), (601, 2), (602, 1) })
            {
                adressen.Speichere(sp, new AdreKasse { adre_mandant = mandant, adre_key_adre = key, adre_typ = typ, adre_name1 = name + typ, adre_editdat = DateTime.Today });
            }

            var kontakte = new KdapKasseImplementation();
            kontakte.InitialisiereImplementation(TestDatenbank.Zugriff());
            // Contact 1 is active, contact 2 carries a deleditor, and contact 3 carries a deldat.
            foreach (var (nummer, zusatz, deleditor, deldat) in new[] { (1, " aktiv", (short?)null, (DateTime?)null), (2, " geloescht", (short?)3, (DateTime?)null), (3, " entfernt", (short?)null, (DateTime?)DateTime.Today) })
            {
                kontakte.Speichere(sp, new KdapKasse { kdap_mandant = mandant, kdap_key_kund = 601, kdap_key_kdap = nummer, kdap_name = name + zusatz, kdap_editdat = DateTime.Today, kdap_deleditor = deleditor, kdap_deldat = deldat });
            }
        }
    }
}
