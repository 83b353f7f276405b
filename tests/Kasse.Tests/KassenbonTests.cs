/*
 * Checks the value behaviour of Kassenbon and two infrastructure pieces: a JSON contract resolver,
 * and the base class that switches a database access between the Kasse and Warenwirtschaft
 * connections. _Bon builds a fresh receipt on each call, so the equality checks compare separate
 * object graphs with separate lists. Vertrag is a data contract with one member of each attribute
 * kind for the resolver. Verbindung subclasses KasseOdbcVerbindungBasis to reach its protected
 * switch methods, and records the global connection it sees at initialisation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ElvoNex.Datenzugriff;
using ElvoNex.Kasse;
using ElvoNex.Kasse.Basis;
using GlobaleDefinitionen.Kasse;
using Newtonsoft.Json;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Kassenbon (Gleichheit, Text, JSON) und die Umschaltung der Verbindung zwischen Kasse und Warenwirtschaft.
    /// </summary>
    public class KassenbonTests
    {
        [Fact]
        public void GleicheTeileInGetrenntenListenSindGleich()
        {
            // Two separately built bons with equal parts must be equal and have the same hash
            // code, so equality compares the contents of the lists, not the list references.
            Assert.Equal(_Bon("A"), _Bon("A"));
            Assert.Equal(_Bon("A").GetHashCode(), _Bon("A").GetHashCode());
            Assert.NotEqual(_Bon("A"), _Bon("B"));
            var anderePosition = _Bon("A");
            // Changing one position's text breaks equality, so the positions take part in the
            // comparison.
            anderePosition.Positionen[0].kabp_bezeichnung = "anders";
            Assert.NotEqual(_Bon("A"), anderePosition);
        }

        [Fact]
        public void TextDesBons()
        {
            // The expected text is the key values 1 to 5 of the bon joined by dots, then a comma
            // and the Kennzeichen.
            Assert.Equal("1.2.3.4.5,A", _Bon("A").ToString());
            // A bon that has only a Kennzeichen and no key parts yields empty text.
            Assert.Equal(string.Empty, new Kassenbon { Kennzeichen = "A" }.ToString());
        }

        [Fact]
        public void JsonSchreibtMitgliederOhneDataMemberAberNichtDieIgnorierten()
        {
            var einstellungen = new JsonSerializerSettings { ContractResolver = new IncludeMemberWithMissingDataMemberAttributeContractResolver() };

            var json = JsonConvert.SerializeObject(new Vertrag { Mit = 1, Ohne = 2, Ignoriert = 3 }, einstellungen);

            // Ohne has no DataMember attribute but is still written, while the IgnoreDataMember
            // attribute keeps Ignoriert out.
            Assert.Equal("{\"Mit\":1,\"Ohne\":2}", json);
            // The resolver also writes Kassenbon's Kennzeichen.
            Assert.Contains("\"Kennzeichen\":\"A\"", JsonConvert.SerializeObject(_Bon("A"), einstellungen));
        }

        [Fact]
        public void VerbindungFuerKasseUndWarenwirtschaft()
        {
            // Keeps the global connection, so the test can check that opening either side restores
            // it.
            var vorher = Anwendungsdaten.DbVerbindung;
            var verbindung = new Verbindung();

            var kasse = verbindung.Oeffne(true);
            Assert.Equal(vorher, Anwendungsdaten.DbVerbindung);
            var warenwirtschaft = verbindung.Oeffne(false);

            // _InitialisiereImplementation saw Oracle as the global connection when the base class
            // called it.
            Assert.Equal(DatenbankVerbindung.Oracle, verbindung.VerbindungBeimInitialisieren);
            Assert.Equal(vorher, Anwendungsdaten.DbVerbindung);
            // Each access keeps its own DSN connection string and reaches its own database, even
            // after the global setting has been switched back.
            Assert.Equal("DSN=WinKa;", kasse.StandardConnectionString);
            Assert.Equal("kasse", TestDatenbank.Wert(kasse, "SELECT DATABASE()"));
            Assert.Equal("DSN=WinWa;", warenwirtschaft.StandardConnectionString);
            Assert.Equal("warenwirtschaft", TestDatenbank.Wert(warenwirtschaft, "SELECT DATABASE()"));
        }

        private static Kassenbon _Bon(string kennzeichen)
        {
            return new Kassenbon
            {
                Kennzeichen = kennzeichen,
                Kunde = new KundKasse { kund_key_kund = 6 },
                Kassenstart = new Kast { kast_key_fili = 2, kast_kasse = 3, kast_key_kast = 4 },
                Kopf = new Kabk { kabk_mandant = 1, kabk_key_fili = 2, kabk_kasse = 3, kabk_key_kast = 4, kabk_bonnr = 5 },
                Positionen = new List<Kabp> { new Kabp { kabp_bonnr = 5, kabp_bonpos = 1, kabp_bezeichnung = "Hemd" } },
                Zahlungen = new List<Kabz> { new Kabz { kabz_bonnr = 5, kabz_posnr = 1 } }
            };
        }

        [DataContract]
        private class Vertrag
        {
            [DataMember]
            public int Mit { get; set; }

            public int Ohne { get; set; }

            [IgnoreDataMember]
            public int Ignoriert { get; set; }
        }

        /// <summary>
        /// Oeffne switches to one connection, switches straight back and then returns the base's
        /// _DbZugriff, so the test inspects the access after the switch back.
        /// </summary>
        private class Verbindung : KasseOdbcVerbindungBasis
        {
            public DatenbankVerbindung VerbindungBeimInitialisieren;

            public IDbZugriff Oeffne(bool kasse)
            {
                if (kasse)
                {
                    _SetzeDbVerbindungFuerKasse();
                }
                else
                {
                    _SetzeDbVerbindungFuerWinwa();
                }

                _SetzeDbVerbindungZurueck();
                return _DbZugriff;
            }

            protected override void _InitialisiereImplementation()
            {
                // Records the global connection as it is at the moment the base class initialises.
                VerbindungBeimInitialisieren = Anwendungsdaten.DbVerbindung;
            }
        }
    }
}
