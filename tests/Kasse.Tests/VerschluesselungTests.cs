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
            Assert.IsType<KundKasseEncMapper>(DatenMapperFabrik.Erzeuge<IKundKasseMapper>(sp, _Verschluesselt));
            Assert.IsType<KdapKasseEncMapper>(DatenMapperFabrik.Erzeuge<IKdapKasseMapper>(sp, _Verschluesselt));
            Assert.IsType<AdreKasseEncMapper>(DatenMapperFabrik.Erzeuge<IAdreKasseMapper>(sp, _Verschluesselt));
            Assert.IsType<KabzEncMapper>(DatenMapperFabrik.Erzeuge<IKabzMapper>(sp, _Verschluesselt));
            Assert.Equal(2, sp.Mandant);
            Assert.Throws<NotSupportedException>(() => DatenMapperFabrik.Erzeuge<IKabkMapper>(sp, _Verschluesselt));

            TestDatenbank.VergesseVerschluesselung();
            Assert.IsType<KundKasseMapper>(DatenMapperFabrik.Erzeuge<IKundKasseMapper>(sp, TestDatenbank.Zugriff()));
            Assert.IsType<KabzMapper>(DatenMapperFabrik.Erzeuge<IKabzMapper>(sp, TestDatenbank.Zugriff()));

            var plain = TestDatenbank.Zugriff();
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
            Func<object> entschluessele = () => abfrage.ErmittleWertAusStatement(null, "SELECT CAST(DECRYPTBYKEY(ENCRYPTBYKEY(Key_Guid('KEY_EBG_DSGVO'), 'Meier')) AS CHAR(12))", new IDataParameter[0], CommandType.Text);
            var verarbeitung = new DatenEncMapperListenVerarbeitung<object>
            {
                Abfrage = abfrage,
                HoleAlleFuerFilter = (sp, filter) => new ObservableCollection<object> { entschluessele() },
                SqlKeyOpen = EncryptionMapperHelper.SqlKeyOpen,
                SqlKeyClose = EncryptionMapperHelper.SqlKeyClose
            };

            var nachher = abfrage.FuehreInSitzungAus(() => new[] { verarbeitung.HoleAlle(null, null).Single(), entschluessele() });

            Assert.Equal(new object[] { "Meier", DBNull.Value }, nachher);
        }

        [Fact]
        public void KundenSpaltenAlsChiffrat()
        {
            var kunde = new KundKasse { kund_mandant = 61, kund_key_kund = 6101, kund_kurz = "Meier", kund_memo = "Notiz", kund_kundenkarte = "K-1", kund_ust_ident = "DE1", kund_spr = "de", kund_editdat = DateTime.Today, kund_anlagedatum = DateTime.Today };
            _Rundlauf(new KundKasseImplementation(), kunde, "kund", "kund_mandant", "kund_kurz", k => k.kund_kurz, k => k.kund_memo, k => k.kund_kundenkarte, k => k.kund_ust_ident);
        }

        [Fact]
        public void AnsprechpartnerSpaltenAlsChiffrat()
        {
            var kontakt = new KdapKasse { kdap_mandant = 62, kdap_key_kund = 6201, kdap_key_kdap = 1, kdap_name = "Frau Schulz", kdap_position = "Einkauf", kdap_mail = "s@example.org", kdap_telefon = "0123", kdap_editdat = DateTime.Today };
            _Rundlauf(new KdapKasseImplementation(), kontakt, "kdap", "kdap_mandant", "kdap_name", k => k.kdap_name, k => k.kdap_position, k => k.kdap_mail, k => k.kdap_telefon);
        }

        [Fact]
        public void AdressSpaltenAlsChiffrat()
        {
            var adresse = TestDatenbank.Fuelle(new AdreKasse(), 63);
            adresse.adre_mandant = 63;
            adresse.adre_name1 = "Schulz";
            adresse.adre_ort = "Bonn";
            adresse.adre_memo = "Hinterhaus";
            _Rundlauf(new AdreKasseImplementation(), adresse, "adrek", "adre_mandant", "adre_name1", a => a.adre_name1, a => a.adre_ort, a => a.adre_memo);
        }

        [Fact]
        public void ZahlungsSpaltenAlsChiffrat()
        {
            var zahlung = TestDatenbank.Fuelle(new Kabz(), 64);
            zahlung.kabz_mandant = 64;
            zahlung.kabz_dt_satzc1 = "4111111111111111";
            zahlung.kabz_dt_satzc2 = "12/29";
            _Rundlauf(new KabzImplementation(), zahlung, "kabz", "kabz_mandant", "kabz_dt_satzc1", k => k.kabz_dt_satzc1, k => k.kabz_dt_satzc2);
        }

        private void _Rundlauf<T>(IImplementation<T> service, T element, string tabelle, string mandantFeld, string spalte, params Func<T, string>[] klartexte) where T : AbbildungBasis
        {
            service.InitialisiereImplementation(_Verschluesselt);
            var mandant = (byte)typeof(T).GetProperty("Mandant").GetValue(element);
            var sp = TestDatenbank.Parameter(mandant);
            var nurMandant = new List<Filterkriterium> { new Filterkriterium { Filtertyp = Filtertyp.Normal, Operator = Operator.Gleich, Tabellenfeld = mandantFeld, Wert = mandant } };
            service.LoescheFuerFilter(sp, new List<Filterkriterium>());

            Assert.False(service.Speichere(sp, element).HatFehler());

            var roh = TestDatenbank.Wert(_Verschluesselt, $"SELECT {spalte} FROM {tabelle} WHERE {mandantFeld} = @p0", mandant);
            Assert.IsType<byte[]>(roh);
            Assert.NotEqual(Encoding.UTF8.GetBytes(klartexte[0](element)), (byte[])roh);
            foreach (var gelesen in new[] { service.HoleAlleFuerFilter(sp, nurMandant).Single(), service.HoleEinen(sp, element) })
            {
                Assert.Equal(klartexte.Select(k => k(element)), klartexte.Select(k => k(gelesen)));
            }

            service.LoescheFuerFilter(sp, new List<Filterkriterium>());
            Assert.Empty(service.HoleAlleFuerFilter(sp, nurMandant));
        }
    }
}
