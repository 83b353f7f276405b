/*
 * Tests the encrypted database path. DatenMapperFabrik picks Enc mappers or plain mappers
 * depending on the database reached and option 5010, and the list helper opens the key only around
 * its query. Customer, address, contact and payment rows written through the Enc mappers must read
 * back as their original values while the raw columns hold bytes. _Verschluesselt reaches the
 * encrypted database, and the constructor drops the factory's cached answer so that each test's
 * choice is made anew. Decrypted text comes back padded to its CHAR width, so comparisons go
 * through _GleicheSpaltenAufgefuellt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using Datenbankabstraktion;
using ElvoNex.Backend.Basis;
using ElvoNex.Datenzugriff;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Kasse.Basis.Datenzugriff;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Die verschlüsselte Datenbank: Option 5010 wählt die Enc-Mapper, die personenbezogene Spalten als Chiffrat
    /// schreiben und im Klartext lesen.
    /// </summary>
    public class VerschluesselungTests
    {
        private readonly IDbZugriff _Verschluesselt = TestDatenbank.ZugriffVerschluesselt();

        public VerschluesselungTests()
        {
            TestDatenbank.VergesseVerschluesselung();
        }

        [Fact]
        public void Option5010WaehltDieMapper()
        {
            var sp = TestDatenbank.Parameter(2);
            // The encrypted database yields the Enc mapper for each of the four types with
            // personal data.
            Assert.IsType<KundKasseEncMapper>(DatenMapperFabrik.Erzeuge<IKundKasseMapper>(sp, _Verschluesselt));
            Assert.IsType<KdapKasseEncMapper>(DatenMapperFabrik.Erzeuge<IKdapKasseMapper>(sp, _Verschluesselt));
            Assert.IsType<AdreKasseEncMapper>(DatenMapperFabrik.Erzeuge<IAdreKasseMapper>(sp, _Verschluesselt));
            Assert.IsType<KabzEncMapper>(DatenMapperFabrik.Erzeuge<IKabzMapper>(sp, _Verschluesselt));
            // The factory left the Mandant of the parameters unchanged.
            Assert.Equal(2, sp.Mandant);
            // Kabk has no mapper for the encrypted database, so the request throws.
            Assert.Throws<NotSupportedException>(() => DatenMapperFabrik.Erzeuge<IKabkMapper>(sp, _Verschluesselt));

            // After forgetting the answer, the plain database yields the plain mappers.
            TestDatenbank.VergesseVerschluesselung();
            Assert.IsType<KundKasseMapper>(DatenMapperFabrik.Erzeuge<IKundKasseMapper>(sp, TestDatenbank.Zugriff()));
            Assert.IsType<KabzMapper>(DatenMapperFabrik.Erzeuge<IKabzMapper>(sp, TestDatenbank.Zugriff()));

            var fehlend = TestDatenbank.Zugriff();
            // This database does not exist, so with the cache cleared the option lookup throws.
            // The encrypted access still yields the Enc mapper right after, which shows the failed
            // lookup cached nothing.
            fehlend.StandardConnectionString = "Server=127.0.0.1;Port=3316;Database=kasse_fehlt;User ID=kasse;Password=kasse";
            TestDatenbank.VergesseVerschluesselung();
            Assert.ThrowsAny<Exception>(() => DatenMapperFabrik.Erzeuge<IKundKasseMapper>(sp, fehlend));
            Assert.IsType<KundKasseEncMapper>(DatenMapperFabrik.Erzeuge<IKundKasseMapper>(sp, _Verschluesselt));

            var plain = TestDatenbank.Zugriff();
            // Even with a 5010 row of value '0', the plain access yields the plain mapper. The
            // finally block removes the row again for later tests.
            TestDatenbank.FuehreAus(plain, "INSERT INTO opti (opti_mandant, opti_option, opti_userid, opti_pcname, opti_bezeichnung, opti_typ, opti_wert, opti_editor, opti_editdat) VALUES (1, 5010, 0, '', 'Test', 'L', '0', 0, @p0)", DateTime.Today);
            try
            {
                TestDatenbank.VergesseVerschluesselung();
                Assert.IsType<AdreKasseMapper>(DatenMapperFabrik.Erzeuge<IAdreKasseMapper>(sp, plain));
            }
            finally
            {
                TestDatenbank.FuehreAus(plain, "DELETE FROM opti WHERE opti_mandant = 1 AND opti_option = 5010");
            }
        }

        [Fact]
        public void ListenverarbeitungOeffnetDieSchluesselNurUmDieAbfrage()
        {
            var abfrage = new Abfrage(_Verschluesselt);
            // Encrypts and decrypts 'Meier' in a single statement. It yields the text only while
            // the key is open, and DBNull otherwise.
            Func<object> entschluessele = () => abfrage.ErmittleWertAusStatement(null, "SELECT CAST(DECRYPTBYKEY(ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), 'Meier')) AS CHAR(12))", new IDataParameter[0], CommandType.Text);
            var verarbeitung = new DatenEncMapperListenVerarbeitung<object>
            {
                Abfrage = abfrage,
                HoleAlleFuerFilter = (sp, filter) => new ObservableCollection<object> { entschluessele() },
                SqlKeyOpen = EncryptionMapperHelper.SqlKeyOpen,
                SqlKeyClose = EncryptionMapperHelper.SqlKeyClose
            };

            // Both calls run in one session: the first through HoleAlle, which opens and closes
            // the key around its query, and the second after that.
            var nachher = abfrage.FuehreInSitzungAus(() => new[] { verarbeitung.HoleAlle(null, null).Single(), entschluessele() });

            // CAST to CHAR(12) pads "Meier" to 12 characters. The DBNull shows that the key was
            // closed again after HoleAlle.
            Assert.Equal(new object[] { "Meier".PadRight(12), DBNull.Value }, nachher);
        }

        [Fact]
        public void KundeMitAdressenAnsprechpartnerUndZahlungAlsChiffrat()
        {
            var sp = TestDatenbank.Parameter(65);
            var alle = new List<Filterkriterium>();
            var kunden = new KundKasseImplementation();
            kunden.InitialisiereImplementation(_Verschluesselt);
            // Clears earlier rows through each service with an empty filter, so the Single lookups
            // below find only this run's data.
            kunden.LoescheFuerFilter(sp, alle);
            var adressen = new AdreKasseImplementation();
            adressen.InitialisiereImplementation(_Verschluesselt);
            adressen.LoescheFuerFilter(sp, alle);
            var kontakte = new KdapKasseImplementation();
            kontakte.InitialisiereImplementation(_Verschluesselt);
            kontakte.LoescheFuerFilter(sp, alle);
            var zahlungen = new KabzImplementation();
            zahlungen.InitialisiereImplementation(_Verschluesselt);
            zahlungen.LoescheFuerFilter(sp, alle);

            // Fuelle with 65 sets every key and the Mandant to 65, so kund_key_kund, adre_key_adre
            // and kdap_key_kund match and the rows link together.
            var kunde = TestDatenbank.Fuelle(new KundKasse(), 65);
            // Non-ASCII text checks that umlauts survive encryption.
            kunde.kund_kurz = "Jäger";
            kunde.kund_deldat = null;
            // The two addresses differ only in typ, and the reads below tell them apart by typ.
            Func<int, AdreKasse> adresse = typ => { var a = TestDatenbank.Fuelle(new AdreKasse(), 65); a.adre_typ = typ; a.adre_ort = "Köln"; return a; };
            var adresse1 = adresse(1);
            var adresse2 = adresse(2);
            var kontakt = TestDatenbank.Fuelle(new KdapKasse(), 65);
            kontakt.kdap_name = "Frau Jäger";
            kontakt.kdap_deleditor = null;
            // Contacts with deleditor or deldat set are skipped when reading (see KundKasseTests),
            // so both are cleared.
            kontakt.kdap_deldat = null;
            var zahlung = TestDatenbank.Fuelle(new Kabz(), 65);
            zahlung.kabz_dt_satzc1 = "4111111111111111";
            // Payments are read back by their Mandant column alone.
            var nurMandant = new List<Filterkriterium> { new Filterkriterium { Filtertyp = Filtertyp.Normal, Operator = Operator.Gleich, Tabellenfeld = "kabz_mandant", Wert = 65 } };

            Assert.False(kunden.Speichere(sp, kunde).HatFehler());
            Assert.False(adressen.Speichere(sp, adresse1).HatFehler());
            Assert.False(adressen.Speichere(sp, adresse2).HatFehler());
            Assert.False(kontakte.Speichere(sp, kontakt).HatFehler());
            Assert.False(zahlungen.Speichere(sp, zahlung).HatFehler());

            // HoleKundenDaten attaches the addresses and contacts to the customer it reads.
            var gelesen = kunden.HoleKundenDaten(65, kunde.kund_key_kund);
            _GleicheSpaltenAufgefuellt(kunde, gelesen);
            _GleicheSpaltenAufgefuellt(adresse1, gelesen.Adressen.Single(a => a.adre_typ == 1));
            _GleicheSpaltenAufgefuellt(adresse2, gelesen.Adressen.Single(a => a.adre_typ == 2));
            _GleicheSpaltenAufgefuellt(kontakt, gelesen.Ansprechpartner.Single());
            _GleicheSpaltenAufgefuellt(zahlung, zahlungen.HoleAlleFuerFilter(sp, nurMandant).Single());
            foreach (var (tabelle, spalte, klartext) in new[] { ("kund", "kund_kurz", "Jäger"), ("adrek", "adre_ort", "Köln"), ("kdap", "kdap_name", "Frau Jäger"), ("kabz", "kabz_dt_satzc1", "4111111111111111") })
            {
                // The first four letters of the table name give the column prefix, for example
                // "adrek" becomes "adre".
                var roh = TestDatenbank.Wert(_Verschluesselt, $"SELECT {spalte} FROM {tabelle} WHERE {tabelle.Substring(0, 4)}_mandant = @p0", 65);
                // A byte array here means the column holds ciphertext.
                Assert.IsType<byte[]>(roh);
                // The plaintext must appear neither when decoded with code page 28591 nor when
                // decoded with Encoding.Unicode.
                Assert.DoesNotContain(klartext, Encoding.GetEncoding(28591).GetString((byte[])roh) + Encoding.Unicode.GetString((byte[])roh));
            }
        }

        [Fact]
        public void EinzelnGelesenUndFuerFilterGeloescht()
        {
            // Each type gets its own Mandant, from 61 to 64, so the round trips cannot see each
            // other's rows.
            _Rundlauf(new KundKasseImplementation(), new KundKasse { kund_mandant = 61, kund_key_kund = 6101, kund_kurz = "Meier", kund_memo = "Notiz", kund_kundenkarte = "K-1", kund_ust_ident = "DE1", kund_spr = "de", kund_editdat = DateTime.Today, kund_anlagedatum = DateTime.Today }, "kund_mandant");
            _Rundlauf(new KdapKasseImplementation(), new KdapKasse { kdap_mandant = 62, kdap_key_kund = 6201, kdap_key_kdap = 1, kdap_name = "Frau Schulz", kdap_position = "Einkauf", kdap_mail = "s@example.org", kdap_telefon = "0123", kdap_editdat = DateTime.Today }, "kdap_mandant");
            _Rundlauf(new AdreKasseImplementation(), TestDatenbank.Fuelle(new AdreKasse(), 63), "adre_mandant");
            _Rundlauf(new KabzImplementation(), TestDatenbank.Fuelle(new Kabz(), 64), "kabz_mandant");
        }

        /// <summary>
        /// Wie SQL Server liest CAST(DECRYPTBYKEY(..) AS char(n)) den Text auf n Zeichen mit Leerzeichen aufgefüllt.
        /// </summary>
        private static readonly Dictionary<string, int> _CharBreiten = new Dictionary<string, int>
        {
            { "kund_kurz", 12 }, { "kund_memo", 8000 }, { "kund_kundenkarte", 21 },
            { "adre_strasse", 30 }, { "adre_pofa", 20 }, { "adre_plz", 8 }, { "adre_plzpofa", 8 }, { "adre_ort", 30 }, { "adre_telefon", 16 },
            { "adre_telefax", 16 }, { "adre_internet", 40 }, { "adre_email", 80 }, { "adre_pofa_ort", 30 },
            { "kabz_dt_satzc1", 128 }, { "kabz_dt_satzc2", 128 }
        };

        private static void _GleicheSpaltenAufgefuellt<T>(T erwartet, T gelesen)
        {
            Assert.NotNull(gelesen);
            foreach (var property in TestDatenbank.Spalten(typeof(T)))
            {
                var wert = property.GetValue(erwartet);
                // Only strings listed in _CharBreiten are padded. For example, kund_kurz "Jäger"
                // gets seven spaces to reach width 12.
                if (wert is string text && _CharBreiten.TryGetValue(property.Name, out var breite))
                {
                    wert = text.PadRight(breite);
                }

                Assert.True(Equals(wert, property.GetValue(gelesen)), property.Name + ": " + wert + " <> " + property.GetValue(gelesen));
            }
        }

        private void _Rundlauf<T>(IImplementation<T> service, T element, string mandantFeld) where T : AbbildungBasis
        {
            service.InitialisiereImplementation(_Verschluesselt);
            // Reads the Mandant property by reflection and casts it to byte, so T must expose one.
            var mandant = (byte)typeof(T).GetProperty("Mandant").GetValue(element);
            var sp = TestDatenbank.Parameter(mandant);
            var nurMandant = new List<Filterkriterium> { new Filterkriterium { Filtertyp = Filtertyp.Normal, Operator = Operator.Gleich, Tabellenfeld = mandantFeld, Wert = mandant } };
            service.LoescheFuerFilter(sp, new List<Filterkriterium>());

            Assert.False(service.Speichere(sp, element).HatFehler());

            // The saved element itself serves as the key for HoleEinen.
            _GleicheSpaltenAufgefuellt(element, service.HoleEinen(sp, element));
            service.LoescheFuerFilter(sp, new List<Filterkriterium>());
            // After the second delete, no row with this Mandant remains.
            Assert.Empty(service.HoleAlleFuerFilter(sp, nurMandant));
        }
    }
}
