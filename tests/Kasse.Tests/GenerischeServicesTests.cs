/*
 * Runs the same round trip for each Kasse service. Each round trip saves a row, reads it back
 * singly and by Mandant filter, changes and saves it again, checks the short list and deletes it.
 * It then checks that deleting with an empty filter removes only the caller's Mandant. Each
 * service gets its own Mandant, from 21 to 29, and a second Mandant 100 higher. One test also
 * covers the constructor that takes a mapper and a session factory, which needs no
 * InitialisiereImplementation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElvoNex.Datenzugriff.Kasse;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Jeder Service mit seinem Standardkonstruktor und dem Zugriff aus DatenzugriffFabrik: einfügen, lesen,
    /// ändern, Kurzliste, löschen und löschen für Filter.
    /// </summary>
    public class GenerischeServicesTests
    {
        public GenerischeServicesTests()
        {
            TestDatenbank.VergesseVerschluesselung();
        }

        [Fact]
        public void Kabk() => _Rundlauf(new KabkImplementation(), 21, s => TestDatenbank.Fuelle(new Kabk(), s), k => k.kabk_bonsumme = 99.5m);

        [Fact]
        public void Kabp() => _Rundlauf(new KabpImplementation(), 22, s => TestDatenbank.Fuelle(new Kabp(), s), k => k.kabp_bezeichnung = "z");

        [Fact]
        public void Kabz() => _Rundlauf(new KabzImplementation(), 23, s => TestDatenbank.Fuelle(new Kabz(), s), k => k.kabz_dt_satzc1 = "z");

        [Fact]
        public void Kast() => _Rundlauf(new KastImplementation(), 24, s => TestDatenbank.Fuelle(new Kast(), s), k => k.kast_bonnr = 77);

        [Fact]
        public void Kbus() => _Rundlauf(new KbusImplementation(), 25, s => TestDatenbank.Fuelle(new Kbus(), s), k => k.kbus_meldung = "z");

        [Fact]
        public void AdreKasse() => _Rundlauf(new AdreKasseImplementation(), 26, s => TestDatenbank.Fuelle(new AdreKasse(), s), a => a.adre_name1 = "z");

        [Fact]
        public void KdapKasse() => _Rundlauf(new KdapKasseImplementation(), 27, s => TestDatenbank.Fuelle(new KdapKasse(), s), k => k.kdap_mail = "z");

        [Fact]
        public void Fili() => _Rundlauf(new FiliImplementation(), 28, s => { var f = TestDatenbank.Fuelle(new Fili(), s); f.fili_deldat = null; return f; }, f => f.fili_kurz = "z");

        [Fact]
        public void KundKasse() => _Rundlauf(new KundKasseImplementation(), 29, s => { var k = TestDatenbank.Fuelle(new KundKasse(), s); k.kund_deldat = null; return k; }, k => k.kund_kurz = "z");

        [Fact]
        public void ServiceMitSessionFactoryArbeitetOhneInitialisierung()
        {
            // The session-factory constructor already binds the mapper to an access, so
            // InitialisiereImplementation is never called here.
            var service = new KabkImplementation(new KabkMapper(), new TestSessionFactory());
            var sp = TestDatenbank.Parameter(30);
            var kopf = TestDatenbank.Fuelle(new Kabk(), 30);
            kopf.Mandant = 30;

            Assert.False(service.Speichere(sp, kopf).HatFehler());

            TestDatenbank.GleicheSpalten(kopf, service.HoleEinen(sp, kopf));
        }

        private static void _Rundlauf<T>(IImplementation<T> service, byte mandant, Func<int, T> erzeuge, Action<T> aendere) where T : AbbildungBasis
        {
            service.InitialisiereImplementation(TestDatenbank.Zugriff());
            var sp = TestDatenbank.Parameter(mandant);
            // A second Mandant, 100 above the first, used to check that deletions stay within one
            // Mandant.
            var spAnderer = TestDatenbank.Parameter((byte)(mandant + 100));
            var nurMandant = _MandantFilter<T>(mandant);
            // Fills an element from a seed that differs per Mandant, then sets its Mandant
            // property by reflection. For 21 the seed is 21 % 100 + 50 * 0 = 21; for 121 it is 21
            // + 50 * 1 = 71.
            Func<byte, T> neu = m => { var e = erzeuge(m % 100 + 50 * (m / 100)); typeof(T).GetProperty("Mandant").SetValue(e, m); return e; };
            var element = neu(mandant);

            Assert.False(service.Speichere(sp, element).HatFehler());

            // The row must come back unchanged both by key and as the only row under the Mandant
            // filter.
            TestDatenbank.GleicheSpalten(element, service.HoleEinen(sp, element));
            TestDatenbank.GleicheSpalten(element, service.HoleAlleFuerFilter(sp, nurMandant).Single());
            var gelesen = service.HoleEinen(sp, element);
            aendere(gelesen);
            Assert.False(service.Speichere(sp, gelesen).HatFehler());
            TestDatenbank.GleicheSpalten(gelesen, service.HoleEinen(sp, element));
            // The short list must hold an entry of this Mandant, read through the Mandant property
            // by reflection.
            Assert.Contains(service.HoleKurzliste(sp), e => (byte)typeof(T).GetProperty("Mandant").GetValue(e) == mandant);

            service.Loesche(sp, gelesen);
            Assert.Null(service.HoleEinen(sp, element));

            // Stores one fresh row for each Mandant before the empty-filter deletion.
            service.Speichere(sp, neu(mandant));
            service.Speichere(spAnderer, neu(spAnderer.Mandant));
            service.LoescheFuerFilter(sp, new List<Filterkriterium>());
            Assert.Empty(service.HoleAlleFuerFilter(sp, nurMandant));
            // The other Mandant's row survives, showing that an empty filter deletes only within
            // the caller's Mandant; it is removed on the next line.
            Assert.Single(service.HoleAlleFuerFilter(spAnderer, _MandantFilter<T>(spAnderer.Mandant)));
            service.LoescheFuerFilter(spAnderer, new List<Filterkriterium>());
        }

        private static List<Filterkriterium> _MandantFilter<T>(byte mandant)
        {
            // The first column whose name ends in _mandant becomes the filter field.
            var feld = TestDatenbank.Spalten(typeof(T)).First(p => p.Name.EndsWith("_mandant")).Name;
            return new List<Filterkriterium> { new Filterkriterium { Filtertyp = Filtertyp.Normal, Operator = Operator.Gleich, Tabellenfeld = feld, Wert = mandant } };
        }
    }
}
