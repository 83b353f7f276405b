/*
 * Maps rows of the dbo.opti table to OptiKasse objects and back by supplying SQL text, parameter
 * arrays, row conversion, key checks and validation to the inherited DatenMapper members.
 * HoleFuerOption is the one query added here: it stores the server parameters in a field first,
 * because _ErstelleParameterListe reads the Mandant from that field. This field is the only state
 * shared between calls on an instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;
using ElvoNex;
using ElvoNex.Kasse.Basis.Datenzugriff;

namespace ElvoNex.Datenzugriff.Kasse
{
   /// <summary>
   /// Versorgt das Programm mit OPTI-Daten.
   /// </summary>
   public class OptiKasseMapper : DatenMapper<OptiKasse>, IOptiKasseMapper
   {
      /// <summary>
      /// Set by HoleFuerOption and read by _ErstelleParameterListe for the Mandant value; it keeps
      /// the parameters of the most recent call on this instance.
      /// </summary>
      private ServerParameter _AktuelleServerParameter = null;
      /// <summary>
      /// Query used by HoleFuerOption; it stays null until _DefiniereZusaetzlicheSqlStatements has
      /// run.
      /// </summary>
      private String _SqlSelectFuerOptiOption = null;


      /// <summary>
      /// Definiert zusätzliche SQL-Select-Statements.
      /// </summary>
      protected override void _DefiniereZusaetzlicheSqlStatements()
      {
         // Returns only the mandant column of the current mandant's rows.
         _SqlSelectKurzliste = @"SELECT opti_mandant FROM dbo.opti WHERE opti_mandant = @Mandant";

         // Returns every user and PC row of one option, ordered by user id and then PC name, so a
         // row for user 0 precedes one for user 5.
         _SqlSelectFuerOptiOption = @"SELECT *
                                        FROM dbo.opti
                                       WHERE opti_mandant = @Mandant
                                         AND opti_option  = @OptiOption
                                       ORDER BY opti_userid, opti_pcname";
      }

      /// <summary>
      /// Erstelle die Liste der Optionen. 
      /// </summary>
      /// <param name="serverParameter"></param>
      /// <param name="optiOption">Optionsnummer.</param>
      /// <returns>Eine typisierte Elementliste.</returns>
      public IList<OptiKasse> HoleFuerOption(ServerParameter serverParameter, Int32 optiOption)
      {
         // Has to come before the parameter list is built on the next line, since
         // _ErstelleParameterListe takes the Mandant from this field.
         _AktuelleServerParameter = serverParameter;
         return _HoleElementeFuer(serverParameter, _SqlSelectFuerOptiOption, _ErstelleParameterListe(optiOption));
      }

      /// <summary>
      /// Erstellt eine Parameterliste.
      /// </summary>
      /// <param name="optiOption">Abzufragende Optionsnummer. </param>
      /// <returns>Die typisierte Parameterliste.</returns>
      protected IDataParameter[] _ErstelleParameterListe(Int32 optiOption)
      {
         // If no HoleFuerOption call has happened yet, the field is null and reading Mandant
         // throws a NullReferenceException.
         return new [] {
                Abfragen.ErzeugeParameter(@"@Mandant", _AktuelleServerParameter.Mandant),
                Abfragen.ErzeugeParameter(@"@OptiOption", optiOption)
            };
      }

      /// <summary>
      /// Definiert die generierten SQL-Statements.
      /// </summary>
      protected override void _DefiniereGenerierteSqlStatements()
      {
         // Selects all rows of one mandant.
         _SqlSelectAlle =
            @"SELECT * FROM dbo.opti
               WHERE opti_mandant = @Mandant";

         // A row is identified by mandant, option and user id; opti_pcname is not part of the
         // condition.
         _SqlSelectEinen =
            @"SELECT * FROM dbo.opti
               WHERE opti_mandant = @OptiMandant
                 AND opti_option = @OptiOption
                 AND opti_userid = @OptiUserid";

         // Deletes every row that matches the three key values, whatever its PC name.
         _SqlDelete =
            @"DELETE FROM dbo.opti
               WHERE opti_mandant = @OptiMandant
                 AND opti_option = @OptiOption
                 AND opti_userid = @OptiUserid";

         // Writes only description, type, value, editor and edit date; the key columns and
         // opti_pcname keep their stored values.
         _SqlUpdate =
            @" UPDATE dbo.opti
                  SET opti_bezeichnung = @OptiBezeichnung,
                      opti_typ = @OptiTyp,
                      opti_wert = @OptiWert,
                      opti_editor = @OptiEditor,
                      opti_editdat = @OptiEditdat
                WHERE opti_mandant = @OptiMandant
                  AND opti_option = @OptiOption
                  AND opti_userid = @OptiUserid";

         // New rows always get an empty opti_pcname, because the column is given as a literal and
         // not as a parameter.
         _SqlInsert =
            @"INSERT dbo.opti (opti_mandant, opti_option, opti_userid,
                               opti_bezeichnung, opti_typ, opti_wert, opti_editor,
                               opti_editdat, opti_pcname)
                       VALUES (@OptiMandant, @OptiOption, @OptiUserid,
                               @OptiBezeichnung, @OptiTyp, @OptiWert, @OptiEditor,
                               @OptiEditdat, '')";
      }

      /// <summary>
      /// Prueft uebersprungene Schluesselfelder auf Null, Full- oder Emptystring.
      /// </summary>
      /// <param name="element">Der zu pruefende Datensatz.</param>
      protected override void _PruefeSchluesselFelder(OptiKasse element)
      {
         // Mandant and option must be positive, while user id 0 is allowed. For example, mandant
         // 1, option 12 and user 0 passes, but user -1 fails.
         if (element.opti_mandant <= 0 || element.opti_option <= 0 || element.opti_userid < 0)
         {
            // The exception carries no message and no parameter name.
            throw new ArgumentException();
         }
      }

      /// <summary>
      /// Liest aus einem Datensatz alle Werte in eine Datenobjekt-Instanz ein.
      /// </summary>
      /// <param name="datensatz">Der zu interpretierende Datensatz.</param>
      /// <returns>Das entsprechend gefüllte Datenobjekt.</returns>
      public override OptiKasse ErzeugeDatenObjektAus(IDataRecord datensatz)
      {
         // Mandant is read as Byte, and option, user id and editor as Int16. opti_pcname is not
         // read, so it keeps its default in the object. The status Unveraendert marks the freshly
         // loaded object as unchanged.
         return new OptiKasse
         {
            opti_mandant = _ErmittleWert<Byte>(datensatz, "opti_mandant"),
            opti_option = _ErmittleWert<Int16>(datensatz, "opti_option"),
            opti_userid = _ErmittleWert<Int16>(datensatz, "opti_userid"),
            opti_bezeichnung = _ErmittleWert<String>(datensatz, "opti_bezeichnung"),
            opti_typ = _ErmittleWert<String>(datensatz, "opti_typ"),
            opti_wert = _ErmittleWert<String>(datensatz, "opti_wert"),
            opti_editor = _ErmittleWert<Int16>(datensatz, "opti_editor"),
            opti_editdat = _ErmittleWert<DateTime>(datensatz, "opti_editdat"),
            Status = ElementStatus.Unveraendert
         };
      }

      /// <summary>
      /// Erstelle die Parameterliste für die Speicherung.
      /// </summary>
      /// <param name="element">Der Datensatz mit den Parametern.</param>
      /// <returns>Die Parameterliste.</returns>
      protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(OptiKasse element)
      {
         // Supplies the eight placeholders shared by the insert and update statements. No PC name
         // is passed because the insert writes an empty one.
         return new IDataParameter[] {
            Abfragen.ErzeugeParameter("@OptiMandant", element.opti_mandant),
            Abfragen.ErzeugeParameter("@OptiOption", element.opti_option),
            Abfragen.ErzeugeParameter("@OptiUserid", element.opti_userid),
            Abfragen.ErzeugeParameter("@OptiBezeichnung", element.opti_bezeichnung),
            Abfragen.ErzeugeParameter("@OptiTyp", element.opti_typ),
            Abfragen.ErzeugeParameter("@OptiWert", element.opti_wert),
            Abfragen.ErzeugeParameter("@OptiEditor", element.opti_editor),
            Abfragen.ErzeugeParameter("@OptiEditdat", element.opti_editdat)
         };
      }

      /// <summary>
      /// Erstelle die Parameterliste für die Löschung.
      /// </summary>
      /// <param name="element">Der Datensatz mit den Parametern.</param>
      /// <returns>Die Parameterliste.</returns>
      protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(OptiKasse element)
      {
         // Passes the three key values plus the PC name.
         return new IDataParameter[] {
            Abfragen.ErzeugeParameter("@OptiMandant", element.opti_mandant),
            Abfragen.ErzeugeParameter("@OptiOption", element.opti_option),
            Abfragen.ErzeugeParameter("@OptiUserid", element.opti_userid),
            Abfragen.ErzeugeParameter("@OptiPcname", element.opti_pcname)
         };
      }

      /// <summary>
      /// Setzt die AktuelleFehlermeldungen für den gewünschten Datensatz.
      /// </summary>
      /// <param name="element">Der zu pruefende Datensatz.</param>
      protected override void _SetzeAktuelleFehlermeldungenFuer(OptiKasse element)
      {
         // Replaces the previous messages with a fresh OptiKassePruefung result for this element,
         // so no earlier messages carry over.
         AktuelleFehlermeldungen = new OptiKassePruefung().Pruefe(element);
      }
   }
}
