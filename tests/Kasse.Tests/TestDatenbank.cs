/*
 * Shared helpers for every test class. They provide a database access built through
 * DatenzugriffFabrik, a variant that points at the Verschluesselt connection string, and
 * ServerParameter with editor 7 by default. They also run parameterised SQL and offer reflection
 * helpers that fill and compare the underscore-named column properties. The tests share tables and
 * the cached option answer in DatenMapperFabrik, which is why parallel runs are turned off below.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using Datenbankabstraktion;
using ElvoNex.Datenzugriff;
using ElvoNex.Kasse.Basis.Datenzugriff;
using GlobaleDefinitionen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kasse.Tests
{
    /// <summary>
    /// Der Zugriff auf die Datenbanken des Stand-ins, wie ein Aufrufer ihn herstellt, und Hilfen für Testdaten.
    /// </summary>
    internal static class TestDatenbank
    {
        public static IDbZugriff Zugriff()
        {
            return DatenzugriffFabrik.Erzeuge<IDbZugriff>();
        }

        public static IDbZugriff ZugriffVerschluesselt()
        {
            var zugriff = Zugriff();
            // Only the connection string is replaced; everything else comes from the factory.
            zugriff.StandardConnectionString = ConfigurationManager.ConnectionStrings["Verschluesselt"].ConnectionString;
            return zugriff;
        }

        public static ServerParameter Parameter(byte mandant, short editor = 7)
        {
            return new ServerParameter { Mandant = mandant, Editor = editor, UserId = "test" };
        }

        public static int FuehreAus(IDbZugriff zugriff, string sql, params object[] werte)
        {
            var abfrage = new Abfrage(zugriff);
            // Values are bound by position as @p0, @p1 and so on, so the SQL must use those names.
            // For example, FuehreAus(z, "… @p0", 42) binds 42 to @p0.
            return abfrage.FuehreAus(sql, werte.Select((w, i) => abfrage.ErzeugeParameter("@p" + i, w)).ToArray());
        }

        public static object Wert(IDbZugriff zugriff, string sql, params object[] werte)
        {
            var abfrage = new Abfrage(zugriff);
            // Returns the first value as an object, and callers convert it themselves, as with
            // Convert.ToInt64 for COUNT(*).
            return abfrage.ErmittleWertAusStatement(null, sql, werte.Select((w, i) => abfrage.ErzeugeParameter("@p" + i, w)).ToArray(), CommandType.Text);
        }

        /// <summary>
        /// DatenMapperFabrik merkt sich die Antwort der Option 5010 je Prozess; Tests beider Datenbanken vergessen sie zuvor.
        /// </summary>
        public static void VergesseVerschluesselung()
        {
            // Sets the private static field by name through reflection, so the name must match the
            // field in DatenMapperFabrik.
            typeof(DatenMapperFabrik).GetField("_DbVerschluesselt", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Belegt jede Spalteneigenschaft (Name mit Unterstrich) mit einem Wert ihres Typs.
        /// </summary>
        public static T Fuelle<T>(T element, int saat) where T : AbbildungBasis
        {
            foreach (var property in Spalten(typeof(T)))
            {
                // Nullable columns are filled through their underlying type.
                var typ = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // With saat 65, a string becomes "n" (65 % 26 = 13 letters after 'a'), the seconds
                // of the DateTime become 5, a decimal becomes 65, a bool becomes true, and other
                // types get 65 % 100 = 65 converted.
                object wert = typ == typeof(string) ? ((char)('a' + saat % 26)).ToString()
                    : typ == typeof(DateTime) ? new DateTime(2024, 5, 6, 7, 8, saat % 60)
                    : typ == typeof(bool) ? (object)true
                    : typ == typeof(decimal) ? (decimal)saat
                    : Convert.ChangeType(saat % 100, typ);
                property.SetValue(element, wert);
            }

            return element;
        }

        public static IEnumerable<PropertyInfo> Spalten(Type typ)
        {
            // A column is any writable, non-indexed property whose name contains an underscore.
            return typ.GetProperties().Where(p => p.Name.Contains("_") && p.CanWrite && p.GetIndexParameters().Length == 0);
        }

        public static void GleicheSpalten<T>(T erwartet, T gelesen)
        {
            Assert.NotNull(gelesen);
            foreach (var property in Spalten(typeof(T)))
            {
                // The static Equals copes with nulls and boxed values, and the message names the
                // property that differs.
                Assert.True(Equals(property.GetValue(erwartet), property.GetValue(gelesen)), property.Name + ": " + property.GetValue(erwartet) + " <> " + property.GetValue(gelesen));
            }
        }
    }

    /// <summary>
    /// Eine IDbSessionFactory, wie ein Aufrufer sie übergibt.
    /// </summary>
    internal class TestSessionFactory : IDbSessionFactory
    {
        /// <summary>
        /// Each call hands out a new access from the factory.
        /// </summary>
        public IDbZugriff ErzeugeDbZugriff()
        {
            return TestDatenbank.Zugriff();
        }
    }
}
