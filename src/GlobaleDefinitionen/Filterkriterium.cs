using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Bedingung der Filterabfrage oder, mit FilterListe, eine Gruppe von Bedingungen. Die Liste der Kriterien
    /// einer Abfrage wird mit AND verknüpft.
    /// </summary>
    public class Filterkriterium
    {
        public Filtertyp Filtertyp { get; set; }

        public Operator Operator { get; set; }

        public string Tabellenfeld { get; set; }

        public object Wert { get; set; }

        public List<Filterkriterium> FilterListe { get; set; }

        /// <summary>
        /// Das Kriterium für das Feld, das der Ausdruck nennt, z.B. k => k.kund_mandant.
        /// </summary>
        public static Filterkriterium FilterkriteriumFuer<T>(Filtertyp filtertyp, Operator op, Expression<Func<T, object>> feld, object wert)
        {
            var rumpf = feld.Body is UnaryExpression ? ((UnaryExpression)feld.Body).Operand : feld.Body;
            return new Filterkriterium { Filtertyp = filtertyp, Operator = op, Tabellenfeld = ((MemberExpression)rumpf).Member.Name, Wert = wert };
        }

        public static List<Filterkriterium> FilterkriterienFuer<T>(Filtertyp filtertyp, Operator op, Expression<Func<T, object>> feld, object wert)
        {
            return new List<Filterkriterium> { FilterkriteriumFuer(filtertyp, op, feld, wert) };
        }
    }
}
