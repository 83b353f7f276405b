/*
 * Tests the option store: rows in opti keyed by Mandant, option number, user id and PC name, read
 * as typed values through OptiKasseImplementation. Before each test the constructor wipes Mandant
 * 51 and seeds the same rows: 7001 for users 0, 7 and 9, 7002 only for users 9 and 12, and 7003 to
 * 7005 only for user 0, with 7005 carrying a PC name. The expected order of precedence is the
 * editor's own row, then the user 0 row, then another row. _Editor7 holds the parameters for
 * editor 7.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using Implementationen.Kasse;
using Xunit;

namespace Kasse.Tests
{
    /// <summary>
    /// Kassenoptionen: Vorrang der Zeilen, Vorgaben, Umwandlung, Schlüssellisten und das Speichern.
    /// </summary>
    public class OptiKasseTests
    {
        private const byte _Mandant = 51;
        private readonly OptiKasseImplementation _Opti = new OptiKasseImplementation();
        private readonly ServerParameter _Editor7 = TestDatenbank.Parameter(_Mandant, 7);

        public OptiKasseTests()
        {
            _Opti.InitialisiereImplementation(TestDatenbank.Zugriff());
            TestDatenbank.FuehreAus(TestDatenbank.Zugriff(), "DELETE FROM opti WHERE opti_mandant = @p0", _Mandant);
            _Zeile(7001, 0, "", "10");
            _Zeile(7001, 7, "", "20");
            _Zeile(7001, 9, "", "30");
            _Zeile(7002, 9, "", "abc");
            _Zeile(7002, 12, "", "x");
            _Zeile(7003, 0, "", "1");
            _Zeile(7004, 0, "", "2024-02-03");
            _Zeile(7005, 0, "PC1", "2000-01-01");
        }

        [Fact]
        public void WertDesEditorsVorUser0VorErsterZeile()
        {
            // Editor 7 reads its own row (20). Editor 8 has no row and gets user 0's value (10).
            Assert.Equal(20, _Opti.HoleIntWert(_Editor7, 7001));
            Assert.Equal(10, _Opti.HoleIntWert(TestDatenbank.Parameter(_Mandant, 8), 7001));
            // 7002 has no row for editor 8 or for user 0, so user 9's "abc" is taken rather than
            // user 12's "x".
            Assert.Equal("abc", _Opti.HoleStringWert(TestDatenbank.Parameter(_Mandant, 8), 7002));
            // The stored text "1" reads as true.
            Assert.True(_Opti.HoleBoolWert(_Editor7, 7003));
            Assert.Equal(new DateTime(2024, 2, 3), _Opti.HoleDateTimeWert(_Editor7, 7004));
            // An existing row wins over the supplied default of 99.
            Assert.Equal(20, _Opti.HoleIntWertMitDefault(_Editor7, 7001, 99));
        }

        [Fact]
        public void FehlendeOptionGibtVorgabe()
        {
            // Option 7099 does not exist: the plain getters return an empty string, 0, false and a
            // fixed minimum date, while the MitDefault variants return the value passed in.
            Assert.Equal("", _Opti.HoleStringWert(_Editor7, 7099));
            Assert.Equal(0, _Opti.HoleIntWert(_Editor7, 7099));
            Assert.False(_Opti.HoleBoolWert(_Editor7, 7099));
            Assert.Equal(new DateTime(1900, 1, 1), _Opti.HoleDateTimeWert(_Editor7, 7099));
            Assert.Equal("v", _Opti.HoleStringWertMitDefault(_Editor7, 7099, "v"));
            Assert.Equal(5, _Opti.HoleIntWertMitDefault(_Editor7, 7099, 5));
            Assert.True(_Opti.HoleBoolWertMitDefault(_Editor7, 7099, true));
            Assert.Equal(new DateTime(2001, 1, 1), _Opti.HoleDateTimeWertMitDefault(_Editor7, 7099, new DateTime(2001, 1, 1)));
        }

        [Fact]
        public void OptionenZurSchluesselliste()
        {
            // The keys are given as comma-separated text. For editor 7, option 7001 comes from its
            // own row and 7004 from the user 0 row. 7005 is not returned; its only row has PC name
            // PC1, and these parameters set no PC name.
            var optionen = _Opti.HoleOptionenMitKeyListeFuer(_Editor7, "7001,7004,7005");

            Assert.Equal(new[] { "7001/7/20", "7004/0/2024-02-03" }, optionen.Select(o => $"{o.opti_option}/{o.opti_userid}/{o.opti_wert}").OrderBy(o => o));
            // The default variant returns only the user 0 rows.
            Assert.Equal(new[] { "7001/0/10", "7004/0/2024-02-03" }, _Opti.HoleDefaultOptionenMitKeyListeFuer(_Editor7, "7001,7004,7005").Select(o => $"{o.opti_option}/{o.opti_userid}/{o.opti_wert}").OrderBy(o => o));
        }

        [Fact]
        public void SpeichernSchreibtDieZeileDesEditorsUndWeistFehlendeAb()
        {
            var editor8 = TestDatenbank.Parameter(_Mandant, 8);
            // Saving with opti_userid 0 through editor 8 writes a row for user 8: editor 8 then
            // reads 43, while editor 6 still sees user 0's 10.
            Assert.False(_Opti.Speichere(editor8, _Option(7001, 0, "43")).HatFehler());
            Assert.Equal(43, _Opti.HoleIntWert(editor8, 7001));
            Assert.Equal(10, _Opti.HoleIntWert(TestDatenbank.Parameter(_Mandant, 6), 7001));

            // A second save updates that same row, and the count confirms a single row for user 8.
            Assert.False(_Opti.Speichere(editor8, _Option(7001, 0, "44")).HatFehler());
            Assert.Equal(44, _Opti.HoleIntWert(editor8, 7001));
            Assert.Equal(1L, Convert.ToInt64(TestDatenbank.Wert(TestDatenbank.Zugriff(), "SELECT COUNT(*) FROM opti WHERE opti_mandant = @p0 AND opti_option = 7001 AND opti_userid = 8", _Mandant)));

            // Editor 7 updates its existing row from 20 to 21, and user 0's row stays untouched.
            Assert.False(_Opti.Speichere(_Editor7, _Option(7001, 0, "21")).HatFehler());
            Assert.Equal(21, _Opti.HoleIntWert(_Editor7, 7001));
            Assert.Equal(10, _Opti.HoleIntWert(TestDatenbank.Parameter(_Mandant, 6), 7001));

            // 7098 has no row for any user, so Speichere reports it as not found and writes
            // nothing.
            Assert.Equal("Option 7098 nicht gefunden.", _Opti.Speichere(_Editor7, _Option(7098, 0, "1")).Fehlermeldungen.Single().Fehlermeldung);
            Assert.Equal("", _Opti.HoleStringWert(_Editor7, 7098));
        }

        [Fact]
        public void NeueOptionNurWennGueltig()
        {
            // SpeichereNeueOption creates a row for an option number that does not exist yet.
            Assert.False(_Opti.SpeichereNeueOption(_Editor7, _Option(7010, 0, "neu")).HatFehler());
            Assert.Equal("neu", _Opti.HoleStringWert(_Editor7, 7010));

            var ungueltig = _Option(7011, 0, "neu");
            // Type "X" makes the option invalid, so it is rejected and not saved.
            ungueltig.opti_typ = "X";
            Assert.StartsWith("Die Option 7011 ist ungültig", _Opti.SpeichereNeueOption(_Editor7, ungueltig).Fehlermeldungen.Single().Fehlermeldung);
            Assert.Equal("", _Opti.HoleStringWert(_Editor7, 7011));

            var geaendert = _Option(7012, 0, "neu");
            // A status of Geaendert does not stop the option from being saved as new.
            geaendert.Status = ElementStatus.Geaendert;
            Assert.False(_Opti.SpeichereNeueOption(_Editor7, geaendert).HatFehler());
            Assert.Equal("neu", _Opti.HoleStringWert(_Editor7, 7012));
        }

        [Fact]
        public void SpeichernFuerDefaultUndAlsListe()
        {
            // SpeichereFuerDefault writes the user 0 row, which editor 8 then reads because it has
            // no row of its own.
            Assert.False(_Opti.SpeichereFuerDefault(_Editor7, _Option(7001, 0, "12")).HatFehler());
            Assert.Equal(12, _Opti.HoleIntWert(TestDatenbank.Parameter(_Mandant, 8), 7001));

            // One list holds a valid change, an unknown option and an item carrying user id 9.
            // Only 7097 is reported.
            var fehler = _Opti.SpeichereListe(_Editor7, new List<OptiKasse> { _Option(7003, 0, "0"), _Option(7097, 0, "1"), _Option(7002, 9, "neu") });

            Assert.Equal("Option 7097 nicht gefunden.", fehler.Fehlermeldungen.Single().Fehlermeldung);
            // 7003 is saved for editor 7 despite the failing item later in the list. Editor 8
            // still sees user 0's "1".
            Assert.False(_Opti.HoleBoolWert(_Editor7, 7003));
            Assert.True(_Opti.HoleBoolWert(TestDatenbank.Parameter(_Mandant, 8), 7003));
            // User 9's row keeps "abc", so the user id 9 on the item did not send the write to
            // that user's row.
            Assert.Equal("abc", _Opti.HoleStringWert(TestDatenbank.Parameter(_Mandant, 8), 7002));
        }

        private static OptiKasse _Option(short option, short userid, string wert)
        {
            return new OptiKasse { opti_mandant = _Mandant, opti_option = option, opti_userid = userid, opti_pcname = "", opti_bezeichnung = "Test", opti_typ = "C", opti_wert = wert, opti_editdat = DateTime.Today };
        }

        /// <summary>
        /// Inserts a seed row with editor 0 and today's edit date.
        /// </summary>
        private static void _Zeile(short option, short userid, string pcname, string wert)
        {
            TestDatenbank.FuehreAus(TestDatenbank.Zugriff(),
                "INSERT INTO opti (opti_mandant, opti_option, opti_userid, opti_pcname, opti_bezeichnung, opti_typ, opti_wert, opti_editor, opti_editdat) VALUES (@p0, @p1, @p2, @p3, 'Test', 'C', @p4, 0, @p5)",
                _Mandant, option, userid, pcname, wert, DateTime.Today);
        }
    }
}
