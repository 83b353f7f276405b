/*
 * Runs the Kbus, Fili and KundKasse services against the test database. The tests check how filter
 * criteria combine and that a Fili query keeps the caller's Mandant restriction. They also check
 * that length and key checks stop a save, and cover the Fili key lookup and the Kbus status
 * update. Most tests use a Mandant number of their own, and those that store rows delete earlier
 * ones first, so reruns on a filled database give the same results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using ElvoNex.Kasse.Basis;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Filterkriterien, Prüfungen und die eigenen Operationen von Fili und Kbus.
    /// </summary>
    public class DatenzugriffTests
    {
        /// <summary>
        /// Shared by the Kbus tests. xUnit creates a new class instance per test, so the
        /// constructor initialises it again each time.
        /// </summary>
        private readonly KbusImplementation _Kbus = new KbusImplementation();

        public DatenzugriffTests()
        {
            _Kbus.InitialisiereImplementation(TestDatenbank.Zugriff());
            TestDatenbank.VergesseVerschluesselung();
        }

        [Fact]
        public void FilterkriterienWerdenNachIhrenRegelnVerknuepft()
        {
            var sp = TestDatenbank.Parameter(31);
            // An empty filter list deletes this Mandant's rows from earlier runs, so the three
            // rows below are the only ones for Mandant 31.
            _Kbus.LoescheFuerFilter(sp, new List<Filterkriterium>());
            // Rows A, B and C get status 1, 2 and 3; only C has a null Meldung, which the IstNull
            // case finds.
            foreach (var (kennzeichen, status, meldung) in new[] { ("A", 1, "m"), ("B", 2, "m"), ("C", 3, null) })
            {
                var kbus = TestDatenbank.Fuelle(new Kbus(), 31);
                kbus.kbus_kennzeichen = kennzeichen;
                kbus.kbus_status = (byte)status;
                kbus.kbus_meldung = meldung;
                _Kbus.Speichere(sp, kbus);
            }

            // Adds a Mandant 31 criterion to each query and returns the sorted Kennzeichen
            // concatenated, e.g. rows C and A give "AC".
            Func<Filterkriterium[], string> hole = f => string.Concat(_Kbus.HoleAlleFuerFilter(sp, f.Concat(new[] { _Gleich("kbus_mandant", 31) }).ToList())
                .Select(k => k.kbus_kennzeichen).OrderBy(k => k));

            Assert.Equal("A", hole(new[] { _Gleich("kbus_status", 1) }));
            // An Und group needs every member to match: status 2 with Kennzeichen B gives B, and
            // status 2 with A gives nothing.
            Assert.Equal("B", hole(new[] { new Filterkriterium { Filtertyp = Filtertyp.Und, FilterListe = new List<Filterkriterium> { _Gleich("kbus_status", 2), _Gleich("kbus_kennzeichen", "B") } } }));
            Assert.Equal("", hole(new[] { new Filterkriterium { Filtertyp = Filtertyp.Und, FilterListe = new List<Filterkriterium> { _Gleich("kbus_status", 2), _Gleich("kbus_kennzeichen", "A") } } }));
            // A group left at the default Filtertyp is expected to join its members with or, so
            // status 1 or 3 gives A and C.
            Assert.Equal("AC", hole(new[] { new Filterkriterium { FilterListe = new List<Filterkriterium> { _Gleich("kbus_status", 1), _Gleich("kbus_status", 3) } } }));
            // SelectIn takes the comma list "1,2" and matches statuses 1 and 2.
            Assert.Equal("AB", hole(new[] { new Filterkriterium { Filtertyp = Filtertyp.Normal, Operator = Operator.SelectIn, Tabellenfeld = "kbus_status", Wert = "1,2" } }));
            // FilterkriteriumFuer names the field through a lambda; IstNull with an empty value
            // must find only C.
            Assert.Equal("C", hole(new[] { Filterkriterium.FilterkriteriumFuer<Kbus>(Filtertyp.String, Operator.IstNull, k => k.kbus_meldung, string.Empty) }));
            // With only the Mandant criterion, all three rows come back.
            Assert.Equal("ABC", hole(new Filterkriterium[0]));
            // An empty criterion list must still return at least the three rows stored above.
            Assert.True(_Kbus.HoleAlleFuerFilter(sp, new List<Filterkriterium>()).Count >= 3);
        }

        [Fact]
        public void KriterienWerdenAnEineVorhandeneWhereKlauselAngehaengt()
        {
            var fili = new FiliImplementation();
            fili.InitialisiereImplementation(TestDatenbank.Zugriff());
            // Two branches for Mandant 32 and one for 33 share number 2; each is first deleted by
            // number so reruns do not duplicate it.
            foreach (var (mandant, nummer) in new[] { (32, 1), (32, 2), (33, 2) })
            {
                var sp = TestDatenbank.Parameter((byte)mandant);
                fili.LoescheFuerFilter(sp, Filterkriterium.FilterkriterienFuer<Fili>(Filtertyp.Normal, Operator.Gleich, f => f.fili_fili, nummer));
                fili.Speichere(sp, new Fili { fili_mandant = mandant, fili_key_fili = nummer, fili_fili = nummer, fili_editdat = DateTime.Today });
            }

            // Only the Mandant 32 row with number 2 may come back. The criterion must be added to
            // the Mandant restriction, not replace it.
            var gefunden = fili.HoleAlleFuerFilter(TestDatenbank.Parameter(32), Filterkriterium.FilterkriterienFuer<Fili>(Filtertyp.Normal, Operator.Gleich, f => f.fili_fili, 2));

            Assert.Equal(32, gefunden.Single().fili_mandant);
            // An empty list keeps the Mandant restriction: branches 1 and 2 of Mandant 32 are
            // returned, but not the branch of 33.
            Assert.Equal(2, fili.HoleAlleFuerFilter(TestDatenbank.Parameter(32), new List<Filterkriterium>()).Count);
        }

        [Fact]
        public void ZuLangerTextWirdGemeldetUndNichtGeschrieben()
        {
            var kunden = new KundKasseImplementation();
            kunden.InitialisiereImplementation(TestDatenbank.Zugriff());
            // kund_kurz has 13 characters; the check is expected to name a limit of 12.
            var kunde = new KundKasse { kund_mandant = 34, kund_key_kund = 3401, kund_kurz = "ABCDEFGHIJKLM", kund_spr = "de" };

            Assert.True(new KundKassePruefung().Pruefe(kunde).HatFehler());
            // After Pruefe, the messages must be readable on the element through Error and the
            // per-field indexer. A field without an error gives an empty string.
            Assert.Contains("kund_kurz", kunde.Error);
            Assert.Contains("12", kunde["kund_kurz"]);
            Assert.Equal(string.Empty, kunde["kund_spr"]);
            // Speichere must report the same error and write nothing, so HoleEinen finds no row.
            Assert.True(kunden.Speichere(TestDatenbank.Parameter(34), kunde).HatFehler());
            Assert.Null(kunden.HoleEinen(TestDatenbank.Parameter(34), kunde));
        }

        [Fact]
        public void SchluesselpruefungWeistElementAbOhneZuSchreiben()
        {
            var kunden = new KundKasseImplementation();
            kunden.InitialisiereImplementation(TestDatenbank.Zugriff());
            // Mandant 0 must fail the key check with an ArgumentException rather than a
            // FehlerObjekt, and no row may be written.
            var kunde = new KundKasse { kund_mandant = 0, kund_key_kund = 3402 };

            Assert.Throws<ArgumentException>(() => kunden.Speichere(TestDatenbank.Parameter(0), kunde));

            Assert.Null(kunden.HoleEinen(TestDatenbank.Parameter(0), kunde));
        }

        [Fact]
        public void FilialSchluesselZurFilialnummer()
        {
            var fili = new FiliImplementation();
            fili.InitialisiereImplementation(TestDatenbank.Zugriff());
            var sp = TestDatenbank.Parameter(35);
            fili.LoescheFuerFilter(sp, new List<Filterkriterium>());
            // Branch number 77 is stored under key 5, so the lookup must return the key, not the
            // number.
            fili.Speichere(sp, new Fili { fili_mandant = 35, fili_key_fili = 5, fili_fili = 77 });
            var mitschrift = new Mitschrift();
            // Captures Trace output to show that only the failed lookup writes a message.
            Trace.Listeners.Add(mitschrift);
            try
            {
                Assert.Equal(5, fili.ErmittleFilialSchluessel(sp, 77));
                Assert.Equal(0, mitschrift.Text.Length);

                // An unknown number gives -1 and traces a message that names it.
                Assert.Equal(-1, fili.ErmittleFilialSchluessel(sp, 78));
                Assert.Contains("78", mitschrift.Text.ToString());
            }
            finally
            {
                // Removing the listener in finally stops it from collecting output of later tests.
                Trace.Listeners.Remove(mitschrift);
            }
        }

        [Fact]
        public void StatusDerBuchungEinesKassenbons()
        {
            var sp = TestDatenbank.Parameter(36);
            _Kbus.LoescheFuerFilter(sp, new List<Filterkriterium>());
            // Two bookings filled alike by Fuelle for Mandant 36, differing only in Kennzeichen;
            // the comparison with muster relies on Fuelle giving the same values each time.
            foreach (var kennzeichen in new[] { "1", "2" })
            {
                var kbus = TestDatenbank.Fuelle(new Kbus(), 36);
                kbus.kbus_kennzeichen = kennzeichen;
                _Kbus.Speichere(sp, kbus);
            }

            var muster = TestDatenbank.Fuelle(new Kbus(), 36);
            // The head carries the same key_fili, kasse, key_kast and bonnr values as the
            // bookings, and editor 9.
            var kopf = new Kabk { kabk_mandant = 36, kabk_key_fili = muster.kbus_key_fili, kabk_kasse = muster.kbus_kasse, kabk_key_kast = muster.kbus_key_kast, kabk_bonnr = muster.kbus_bonnr, kabk_editor = 9 };

            var zuLang = TestDatenbank.Fuelle(new Kbus(), 36);
            zuLang.kbus_kennzeichen = "AB";
            // A two-character Kennzeichen exceeds its limit of 1, and the save returns exactly
            // this one message.
            Assert.Equal("kbus_kennzeichen darf höchstens 1 Zeichen lang sein.", _Kbus.Speichere(sp, zuLang).Fehlermeldungen.Single().Fehlermeldung);

            // Only the booking with Kennzeichen 1 should get status 5, editor 9 from the head and
            // a current editdat.
            Assert.False(_Kbus.AktualisiereStatusFuer(sp, new Kassenbon { Kopf = kopf, Kennzeichen = "1" }, 5).HatFehler());

            var buchungen = _Kbus.HoleAlleFuerFilter(sp, new List<Filterkriterium> { _Gleich("kbus_mandant", 36) }).ToDictionary(k => k.kbus_kennzeichen);
            Assert.Equal(5, buchungen["1"].kbus_status);
            Assert.Equal(9, buchungen["1"].kbus_editor);
            // Allows two minutes either way between the stored time and the test clock.
            Assert.InRange(buchungen["1"].kbus_editdat, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));
            muster.kbus_kennzeichen = "2";
            // Booking 2 must be unchanged in every compared column.
            TestDatenbank.GleicheSpalten(muster, buchungen["2"]);
        }

        /// <summary>
        /// Builds an equality criterion on a named column.
        /// </summary>
        private static Filterkriterium _Gleich(string feld, object wert)
        {
            return new Filterkriterium { Filtertyp = Filtertyp.Normal, Operator = Operator.Gleich, Tabellenfeld = feld, Wert = wert };
        }

        /// <summary>
        /// Collects Trace output in memory for the assertions.
        /// </summary>
        private class Mitschrift : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();

            public override void Write(string message) => Text.Append(message);

            public override void WriteLine(string message) => Text.AppendLine(message);
        }
    }
}
