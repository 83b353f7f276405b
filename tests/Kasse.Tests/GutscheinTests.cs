/*
 * Exercises the voucher service against the test database. Each test first clears one Mandant's
 * guts rows through _Leer, then creates vouchers in batches or one at a time through the shared
 * GutsImplementation, and reads them back by number with Hole. The constructor initialises _Guts
 * before every test, and _Texte supplies the expected validation messages. _Stapel and _Gutschein
 * build the batch request and the single voucher that each test varies. Every test uses its own
 * Mandant, from 41 to 45, so one test's rows never affect another test's counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Resourcen;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Gutscheine: Stapel erzeugen, holen, mit Prüfung speichern, aktualisiert speichern.
    /// </summary>
    public class GutscheinTests
    {
        private readonly GutsImplementation _Guts = new GutsImplementation();
        private readonly WinWaResourcenManager _Texte = new WinWaResourcenManager();

        public GutscheinTests()
        {
            _Guts.InitialisiereImplementation(TestDatenbank.Zugriff());
        }

        [Fact]
        public void StapelWirdMitFortlaufendenNummernGespeichert()
        {
            // Mandant 41 is wiped first, so the three numbers below can be created without
            // colliding with rows left by an earlier run.
            var sp = _Leer(41);

            // Vorsatz "GS" with Startnummer 100 and Anzahl 3 yields GS100, GS101 and GS102. The
            // loop then expects the batch values (amount, Kass and Guta keys, validity range and
            // sale flag) on each of them.
            var fehler = _Guts.GutscheineErzeugen(sp, _Stapel(3, 100));

            Assert.False(fehler.HatFehler());
            foreach (var nummer in new[] { "GS100", "GS101", "GS102" })
            {
                var guts = _Guts.Hole(sp, nummer);
                Assert.Equal(41, guts.guts_mandant);
                Assert.Equal(25m, guts.guts_betrag_erstellt);
                Assert.Equal(new DateTime(2025, 1, 1), guts.guts_gueltig_von);
                Assert.Equal(new DateTime(2025, 12, 31), guts.guts_gueltig_bis);
                Assert.Equal(4, guts.guts_key_fili);
                Assert.Equal(2, guts.guts_key_guta);
                Assert.Equal(true, guts.guts_fuer_verkauf);
                // A freshly created voucher is expected to have status 0.
                Assert.Equal(0, guts.guts_status);
            }

            // GS103 would be a fourth voucher, so its absence shows that numbering stops after
            // Anzahl vouchers.
            Assert.Null(_Guts.Hole(sp, "GS103"));
        }

        [Fact]
        public void UngueltigeAnzahlOderVorhandeneNummerSpeichertNichts()
        {
            var sp = _Leer(42);
            // Creates GS201, so a later batch starting at 200 collides on its second number.
            _Guts.GutscheineErzeugen(sp, _Stapel(1, 201));

            // Anzahl 0 and Anzahl 1001 are both rejected, each with exactly one message.
            Assert.Single(_Guts.GutscheineErzeugen(sp, _Stapel(0, 300)).Fehlermeldungen);
            Assert.Single(_Guts.GutscheineErzeugen(sp, _Stapel(1001, 300)).Fehlermeldungen);
            // The batch GS200 to GS202 contains the existing GS201. The count below shows that
            // GS200 was not saved before the duplicate was found.
            Assert.Equal("Gutschein mit Nummer GS201 bereits vorhanden.", _Guts.GutscheineErzeugen(sp, _Stapel(3, 200)).Fehlermeldungen.Single().Fehlermeldung);

            // Only GS201 remains for Mandant 42, so none of the three rejected calls wrote a row.
            Assert.Equal(1L, Convert.ToInt64(TestDatenbank.Wert(TestDatenbank.Zugriff(), "SELECT COUNT(*) FROM guts WHERE guts_mandant = @p0", 42)));
        }

        [Fact]
        public void SpeichernPrueftMandantArtUndNummer()
        {
            var sp = _Leer(43);

            // Mandant 0, Guta key 0 and a number that is only whitespace are each rejected with
            // their own resource text.
            Assert.Equal(_Texte["MandantNichtFestgelegt"], _Guts.Speichere(sp, _Gutschein(0, 2, "GS1")).Fehlermeldungen.Single().Fehlermeldung);
            Assert.Equal(_Texte["GutscheinArtNichtFestgelegt"], _Guts.Speichere(sp, _Gutschein(43, 0, "GS1")).Fehlermeldungen.Single().Fehlermeldung);
            Assert.Equal(_Texte["GutscheinNummerNichtFestgelegt"], _Guts.Speichere(sp, _Gutschein(43, 2, " ")).Fehlermeldungen.Single().Fehlermeldung);
            // Makes sure the resource lookup returns real text, so the three Equal checks above
            // cannot pass by comparing two empty strings.
            Assert.False(string.IsNullOrEmpty(_Texte["MandantNichtFestgelegt"]));
            // None of the rejected saves wrote GS1.
            Assert.Null(_Guts.Hole(sp, "GS1"));

            Assert.False(_Guts.Speichere(sp, _Gutschein(43, 2, "GS1")).HatFehler());
            Assert.NotNull(_Guts.Hole(sp, "GS1"));
        }

        [Fact]
        public void AktualisiertSpeichernNachTrefferDesFilters()
        {
            var sp = _Leer(44);
            // The filter matches rows whose guts_nummer equals GS7.
            var filter = new List<Filterkriterium> { new Filterkriterium { Filtertyp = Filtertyp.String, Operator = Operator.Gleich, Tabellenfeld = "guts_nummer", Wert = "GS7" } };

            // No row matches the filter yet, and the voucher is expected to be saved as a new row.
            Assert.False(_Guts.SpeichereAktualisierten(sp, _Gutschein(44, 2, "GS7"), filter).HatFehler());
            var gespeichert = _Guts.Hole(sp, "GS7");
            Assert.NotNull(gespeichert);

            gespeichert.guts_bemerkung = "gleicher Schluessel";
            // The stored row is saved again with its own key, so the change in the remark must
            // update that row.
            Assert.False(_Guts.SpeichereAktualisierten(sp, gespeichert, filter).HatFehler());
            Assert.Equal("gleicher Schluessel", _Guts.Hole(sp, "GS7").guts_bemerkung);

            var anderer = _Gutschein(44, 2, "GS7");
            // This voucher has a different key but the same number. The filter still finds the GS7
            // row, and the test expects that row to take on the new key, remark and editor; the
            // Single check at the end rules out a second row.
            anderer.guts_key_guts = gespeichert.guts_key_guts + 1000;
            anderer.guts_bemerkung = "anderer Schluessel";
            // Editor 12 is used so that the editor stamp can be told apart from the default editor
            // 7.
            Assert.False(_Guts.SpeichereAktualisierten(TestDatenbank.Parameter(44, 12), anderer, filter).HatFehler());
            var aktualisiert = _Guts.Hole(sp, "GS7");
            Assert.Equal(anderer.guts_key_guts, aktualisiert.guts_key_guts);
            Assert.Equal("anderer Schluessel", aktualisiert.guts_bemerkung);
            Assert.Equal(12, aktualisiert.guts_editor);
            // The edit date is expected to be set to the current time when saving, with two
            // minutes allowed either way.
            Assert.InRange(aktualisiert.guts_editdat, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));
            Assert.Single(_Guts.HoleAlleFuerFilter(sp, filter));
        }

        [Fact]
        public void MapperNimmtDenMandantenDerServerParameterWennErFehlt()
        {
            var sp = _Leer(45);
            _Guts.Speichere(sp, _Gutschein(45, 2, "GS8"));
            // The mapper is used directly with a voucher whose Mandant is 0, which Speichere
            // rejects in SpeichernPrueftMandantArtUndNummer.
            var mapper = new GutsMapper();
            mapper.InitialisiereMapper(TestDatenbank.Zugriff());
            var ohneMandant = _Gutschein(0, 2, "GS8");
            ohneMandant.guts_bemerkung = "ohne Mandant";

            mapper.SpeichereAktalisierten(sp, ohneMandant);

            // The mapper writes the Mandant of sp, here 45, into the object itself, and then finds
            // GS8 under that Mandant.
            Assert.Equal(45, ohneMandant.guts_mandant);
            Assert.Equal("ohne Mandant", _Guts.Hole(sp, "GS8").guts_bemerkung);
        }

        /// <summary>
        /// With an empty prefix, even a null number counts as containing it. A null number with a
        /// non-empty prefix does not, and neither does XY123 with prefix AB.
        /// </summary>
        [Theory]
        [InlineData(null, "", true)]
        [InlineData("AB123", "AB", true)]
        [InlineData(null, "AB", false)]
        [InlineData("XY123", "AB", false)]
        public void NummerEnthaeltDasPraefix(string nummer, string praefix, bool erwartet)
        {
            Assert.Equal(erwartet, new GutscheinVerkaufsParameter { GutscheinNummer = nummer, GutscheinNrPraefix = praefix }.EnthaeltDieNrDasPraefix());
        }

        /// <summary>
        /// Deletes every guts row of the Mandant and returns parameters with the default editor 7.
        /// </summary>
        private static ServerParameter _Leer(byte mandant)
        {
            TestDatenbank.FuehreAus(TestDatenbank.Zugriff(), "DELETE FROM guts WHERE guts_mandant = @p0", mandant);
            return TestDatenbank.Parameter(mandant);
        }

        private static NeueGutscheine _Stapel(int anzahl, int startnummer)
        {
            return new NeueGutscheine
            {
                Anzahl = anzahl, Vorsatz = "GS", Startnummer = startnummer, Wert = 25m, KassID = 4, GutaID = 2,
                GueltigVon = new DateTime(2025, 1, 1), GueltigBis = new DateTime(2025, 12, 31), GutscheineFuerVerkaufBestimmt = true
            };
        }

        /// <summary>
        /// Builds a minimal voucher, setting erzeugt, gueltig_von and editdat to today.
        /// </summary>
        private static Guts _Gutschein(byte mandant, int guta, string nummer)
        {
            return new Guts { guts_mandant = mandant, guts_key_guta = guta, guts_nummer = nummer, guts_erzeugt = DateTime.Today, guts_gueltig_von = DateTime.Today, guts_editdat = DateTime.Today };
        }
    }
}
