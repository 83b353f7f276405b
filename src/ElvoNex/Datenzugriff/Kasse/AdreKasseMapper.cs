/*
 * Maps rows of the 'adre' table to AdreKasse objects and back, and supplies the SQL text and
 * parameter arrays that the DatenMapper base class works with. Two overrides fill the select,
 * delete, update, insert and filter-delete fields: one builds them from format templates with
 * column and parameter names as placeholders, the other assigns fixed strings. Whichever runs
 * later decides the text in use, and only the template path also sets _SqlSelectKurzliste. A row
 * is identified by four key columns, adre_typ, adre_ansart, adre_key_adre and adre_mandant, whose
 * parameter names are shared by the key-based statements and the parameter builders.
 * ErzeugeDatenObjektAus reads a record by column name into a new object. The two parameter
 * builders turn an object back into named parameters that must match the statements' placeholders
 * exactly.
 */
using ElvoNex.Resourcen;
using System;
using System.Data;

namespace ElvoNex.Datenzugriff.Kasse
{
   /// <summary>
   /// Mapper-Klasse für die Adresse (s. Tabelle 'adre').
   /// </summary>
   public class AdreKasseMapper : DatenMapper<GlobaleDefinitionen.Kasse.AdreKasse>
   ,IAdreKasseMapper
   {
      #region Konstanten 

      /// <summary>
      /// Column names substituted into both SELECT templates. Each one becomes the expression
      /// before "AS &lt;column&gt;" in the select list, so the value placed here decides what is
      /// read, while the result column keeps the name that ErzeugeDatenObjektAus looks up.
      /// </summary>
      private const string _PlatzhalterAdreMemo = "adre_memo";
      private const string _PlatzhalterAdreName1 = "adre_name1";
      private const string _PlatzhalterAdreName2 = "adre_name2";
      private const string _PlatzhalterAdrePlz = "adre_plz";
      private const string _PlatzhalterAdreOrt = "adre_ort";
      private const string _PlatzhalterAdreStrasse = "adre_strasse";
      private const string _PlatzhalterAdreHausnummer = "adre_Hausnummer";
      private const string _PlatzhalterAdreTelefon = "adre_telefon";
      private const string _PlatzhalterAdreEmail = "adre_email";
      private const string _PlatzhalterAdreTitel = "adre_Titel";
      private const string _PlatzhalterAdreInfix = "adre_infix";
      private const string _PlatzhalterAdreTelefax = "adre_telefax";
      private const string _PlatzhalterAdreInternet = "adre_internet";
      private const string _PlatzhalterAdreMobilTel = "adre_Mobiltel";
      private const string _PlatzhalterAdreInitials = "adre_Initials";
      private const string _PlatzhalterAdreFirma = "adre_firma";
      private const string _PlatzhalterAdrePofa = "adre_pofa";
      private const string _PlatzhalterAdrePlzPofa = "adre_plzpofa";
      private const string _PLatzhalterAdrePofaOrt = "adre_pofa_ort";
      private const string _PlatzhalterAdreFirma2 = "adre_firma2";

      private const string _PlatzhalterUpdateAdreMemo = "@AdreMemo";
      private const string _PlatzhalterUpdateAdreName1 = "@AdreName1";
      private const string _PlatzhalterUpdateAdreName2 = "@AdreName2";
      private const string _PlatzhalterUpdateAdreStrasse = "@AdreStrasse";
      private const string _PlatzhalterUpdateAdrePofa = "@AdrePofa";
      private const string _PlatzhalterUpdateAdrePlz = "@AdrePlz";
      private const string _PlatzhalterUpdateAdrePlzPofa = "@AdrePlzpofa";
      private const string _PlatzhalterUpdateAdreOrt = "@AdreOrt";
      private const string _PlatzhalterUpdateAdreTelefon = "@AdreTelefon";
      private const string _PlatzhalterUpdateAdreTelefax = "@AdreTelefax";
      private const string _PlatzhalterUpdateAdreInternet = "@AdreInternet";
      private const string _PlatzhalterUpdateAdreEmail = "@AdreEmail";
      private const string _PlatzhalterUpdateAdreTitel = "@AdreTitel";
      private const string _PlatzhalterUpdateAdreInfix = "@AdreInfix";
      private const string _PlatzhalterUpdateAdrePofaOrt = "@AdrePofaOrt";
      private const string _PlatzhalterUpdateAdreHausnummer = "@AdreHausnummer";
      private const string _PlatzhalterUpdateAdreMobilTel = "@AdreMobiltel";
      private const string _PlatzhalterUpdateAdreInitials = "@AdreInitials";
      private const string _PlatzhalterUpdateAdreFirma = "@AdreFirma";
      private const string _PlatzhalterUpdateAdreFirma2 = "@AdreFirma2";
      /// <summary>
      /// Table name. It becomes {0} in the delete, update, insert and filter templates and the last
      /// item, {20}, in both select templates, where it follows a literal "dbo." prefix.
      /// </summary>
      private const string _PlatzhalterTabelleAdre = "adre";

      #endregion

      /// <summary>
      /// Definiert die zusätzlichen SQL-Statements.
      /// </summary>
      protected override void _DefiniereZusaetzlicheSqlStatements()
      {
         // The short list binds @Mandant and returns only adre_mandant for each matching row. Only
         // this override assigns it; the literal-string override leaves it untouched.
         _SqlSelectKurzliste = _DefiniereSqlSelectKurzListeStatement(_PlatzhalterTabelleAdre);

         // Arguments are consumed by position: memo becomes {0}, name1 {1}, and so on up to firma2
         // as {19}, with the table last as {20}. For example, "adre_memo" as {0} turns the
         // template line into "adre_memo AS adre_memo". Reordering this list without reordering
         // the template moves values under the wrong alias.
         _SqlSelectAlle = _DefiniereSqlSelectAlleStatement(
             _PlatzhalterAdreMemo
             , _PlatzhalterAdreName1
             , _PlatzhalterAdreName2
             , _PlatzhalterAdreStrasse
             , _PlatzhalterAdrePofa
             , _PlatzhalterAdrePlz
             , _PlatzhalterAdrePlzPofa
             , _PlatzhalterAdreOrt
             , _PlatzhalterAdreTelefon
             , _PlatzhalterAdreTelefax
             , _PlatzhalterAdreInternet
             , _PlatzhalterAdreEmail
             , _PlatzhalterAdreTitel
             , _PlatzhalterAdreInfix
             , _PLatzhalterAdrePofaOrt
             , _PlatzhalterAdreHausnummer
             , _PlatzhalterAdreMobilTel
             , _PlatzhalterAdreInitials
             , _PlatzhalterAdreFirma
             , _PlatzhalterAdreFirma2
             , _PlatzhalterTabelleAdre);

         // Same arguments in the same order as the all-rows select. The two templates differ only
         // in their WHERE part, so both hand ErzeugeDatenObjektAus the same column names, and a
         // column added to one belongs in the other too.
         _SqlSelectEinen = _DefiniereSqlSelectEinenStatement(
             _PlatzhalterAdreMemo
             , _PlatzhalterAdreName1
             , _PlatzhalterAdreName2
             , _PlatzhalterAdreStrasse
             , _PlatzhalterAdrePofa
             , _PlatzhalterAdrePlz
             , _PlatzhalterAdrePlzPofa
             , _PlatzhalterAdreOrt
             , _PlatzhalterAdreTelefon
             , _PlatzhalterAdreTelefax
             , _PlatzhalterAdreInternet
             , _PlatzhalterAdreEmail
             , _PlatzhalterAdreTitel
             , _PlatzhalterAdreInfix
             , _PLatzhalterAdrePofaOrt
             , _PlatzhalterAdreHausnummer
             , _PlatzhalterAdreMobilTel
             , _PlatzhalterAdreInitials
             , _PlatzhalterAdreFirma
             , _PlatzhalterAdreFirma2
             , _PlatzhalterTabelleAdre);

         // Deletes by all four key columns. Its parameters come from
         // _ErstelleParameterListeFuerLoeschung.
         _SqlDelete = _DefiniereSqlDeleteStatement(_PlatzhalterTabelleAdre);

         // Unlike the selects, the table comes first here, so it is {0} and memo through firma2
         // are {1} to {20}. Each argument lands in the SET line with the same index in
         // _DefiniereSqlUpdateStatement.
         _SqlUpdate = _DefiniereSqlUpdateStatement(
             _PlatzhalterTabelleAdre
             , _PlatzhalterUpdateAdreMemo
             , _PlatzhalterUpdateAdreName1
             , _PlatzhalterUpdateAdreName2
             , _PlatzhalterUpdateAdreStrasse
             , _PlatzhalterUpdateAdrePofa
             , _PlatzhalterUpdateAdrePlz
             , _PlatzhalterUpdateAdrePlzPofa
             , _PlatzhalterUpdateAdreOrt
             , _PlatzhalterUpdateAdreTelefon
             , _PlatzhalterUpdateAdreTelefax
             , _PlatzhalterUpdateAdreInternet
             , _PlatzhalterUpdateAdreEmail
             , _PlatzhalterUpdateAdreTitel
             , _PlatzhalterUpdateAdreInfix
             , _PlatzhalterUpdateAdrePofaOrt
             , _PlatzhalterUpdateAdreHausnummer
             , _PlatzhalterUpdateAdreMobilTel
             , _PlatzhalterUpdateAdreInitials
             , _PlatzhalterUpdateAdreFirma
             , _PlatzhalterUpdateAdreFirma2);

         // Same argument order as the update. Each placeholder fills one slot of the VALUES list
         // between the fixed @-parameters.
         _SqlInsert = _DefiniereSqlInsertStatement(
             _PlatzhalterTabelleAdre
             , _PlatzhalterUpdateAdreMemo
             , _PlatzhalterUpdateAdreName1
             , _PlatzhalterUpdateAdreName2
             , _PlatzhalterUpdateAdreStrasse
             , _PlatzhalterUpdateAdrePofa
             , _PlatzhalterUpdateAdrePlz
             , _PlatzhalterUpdateAdrePlzPofa
             , _PlatzhalterUpdateAdreOrt
             , _PlatzhalterUpdateAdreTelefon
             , _PlatzhalterUpdateAdreTelefax
             , _PlatzhalterUpdateAdreInternet
             , _PlatzhalterUpdateAdreEmail
             , _PlatzhalterUpdateAdreTitel
             , _PlatzhalterUpdateAdreInfix
             , _PlatzhalterUpdateAdrePofaOrt
             , _PlatzhalterUpdateAdreHausnummer
             , _PlatzhalterUpdateAdreMobilTel
             , _PlatzhalterUpdateAdreInitials
             , _PlatzhalterUpdateAdreFirma
             , _PlatzhalterUpdateAdreFirma2);

         // Removes every row of one Mandant at once. It binds @Mandant, not @AdreMandant, so the
         // four-key parameter array does not satisfy it.
         _SqlDeleteFuerFilter = _DefiniereSqlDeleteFuerFilterStatement(_PlatzhalterTabelleAdre);
      }

      protected string _DefiniereSqlDeleteFuerFilterStatement(string tabelleAdre)
      {
         return string.Format(
             @"DELETE FROM {0} WHERE adre_mandant = @Mandant"
             , tabelleAdre);
      }

      protected string _DefiniereSqlSelectKurzListeStatement(string tabelleAdre)
      {
         return string.Format(
                @"SELECT adre_mandant FROM dbo.{0} WHERE adre_mandant = @Mandant"
                , tabelleAdre);
      }

      /// <summary>
      /// Definiert die SQL-Anweisung, um eine Adresse zu löschen anhand der PK-Felder.
      /// </summary>
      /// <param name="tabelleAdre">Name der Tabelle 'Adresse'.</param>
      /// <returns>Das generierte SQL-Statement.</returns>
      protected string _DefiniereSqlDeleteStatement(string tabelleAdre)
      {
         // Only rows matching all four key values are removed. The parameter names are exactly the
         // ones _ErstelleParameterListeFuerLoeschung creates, so renaming one here needs the same
         // change there.
         return string.Format(
             @"DELETE FROM {0}
            WHERE adre_typ = @AdreTyp
              AND adre_ansart = @AdreAnsart
              AND adre_key_adre = @AdreKeyAdre
              AND adre_mandant = @AdreMandant", tabelleAdre);
      }

      /// <summary>
      /// Definiert die SQL-Anweisung, um alle Adressen abzufragen.
      /// </summary>
      /// <param name="adreMemo">NULL-frei gemachte Wert :'adre_memo'.</param>
      /// <param name="adreName1">NULL-frei gemachte Wert :'adre_name1'.</param>
      /// <param name="adreName2">NULL-frei gemachte Wert :'adre_name2'.</param>
      /// <param name="adreStrasse">NULL-frei gemachte Wert :'adre_strasse'.</param>
      /// <param name="adrePofa">NULL-frei gemachte Wert :'adre_pofa'.</param>
      /// <param name="adrePlz">NULL-frei gemachte Wert :'adre_plz'.</param>
      /// <param name="adrePlzPofa">NULL-frei gemachte Wert :'adre_plzpofa'.</param>
      /// <param name="adreOrt">NULL-frei gemachte Wert :'adre_ort'.</param>
      /// <param name="adreTelefon">NULL-frei gemachte Wert :'adre_telefon'.</param>
      /// <param name="adreTelefax">NULL-frei gemachte Wert :'adre_telefax'.</param>
      /// <param name="adreInternet">NULL-frei gemachte Wert :'adre_internet'.</param>
      /// <param name="adreEmail">NULL-frei gemachte Wert :'adre_email'.</param>
      /// <param name="adreTitel">NULL-frei gemachte Wert :'adre_titel'.</param>
      /// <param name="adreInfix">NULL-frei gemachte Wert :'adre_infix'.</param>
      /// <param name="adrePofaOrt">NULL-frei gemachte Wert :'adre_pofa_ort'.</param>
      /// <param name="adreHausnummer">NULL-frei gemachte Wert :'adre_hausnummer'.</param>
      /// <param name="adreMobilTel">NULL-frei gemachte Wert :'adre_mobilTel'.</param>
      /// <param name="adreInitials">NULL-frei gemachte Wert :'adre_initials'.</param>
      /// <param name="adreFirma">NULL-frei gemachte Wert :'adre_firma'.</param>
      /// <param name="adreFirma2">NULL-frei gemachte Wert :'adre_firma2'.</param>
      /// <param name="tabelleAdre">Name der Tabelle 'Adresse'.</param>
      /// <returns>Das generierte SQL-Statement.</returns>
      protected string _DefiniereSqlSelectAlleStatement(string adreMemo, string adreName1, string adreName2
            , string adreStrasse, string adrePofa, string adrePlz, string adrePlzPofa, string adreOrt
            , string adreTelefon, string adreTelefax, string adreInternet, string adreEmail, string adreTitel
            , string adreInfix, string adrePofaOrt, string adreHausnummer, string adreMobilTel, string adreInitials, string adreFirma, string adreFirma2
            , string tabelleAdre)
      {
         // Columns without a placeholder (the keys, adre_land, adre_anrede, adre_editor,
         // adre_editdat, adre_anre and adre_kategorie) are read directly. Each substituted
         // expression is aliased back to its own column name, so the record keeps the names
         // ErzeugeDatenObjektAus reads. The trailing "<<PlatzhalterWhere>>" is not a numbered
         // format item, so string.Format leaves it in the result unchanged.
         return string.Format(
             @"SELECT adre_typ
                    ,adre_key_adre
                    ,adre_ansart
                    ,adre_mandant
                    ,adre_land
                    ,{0} AS adre_memo
                    ,adre_anrede 
                    ,{1} AS adre_name1
                    ,{2} AS adre_name2
                    ,{3} AS adre_strasse
                    ,{4} AS adre_pofa
                    ,{5} AS adre_plz
                    ,{6} AS adre_plzpofa
                    ,{7} AS adre_ort
                    ,{8} AS adre_telefon
                    ,{9} AS adre_telefax
                    ,{10} AS adre_internet 
                    ,{11} AS adre_email 
                    ,adre_editor
                    ,adre_editdat
                    ,adre_anre
                    ,{12} AS adre_titel 
                    ,{13} AS adre_infix
                    ,{14} AS adre_pofa_ort
                    ,{15} AS adre_hausnummer
                    ,{16} AS adre_mobiltel
                    ,{17} AS adre_initials
                    ,{18} AS adre_firma
                    ,adre_kategorie
                    ,{19} AS adre_firma2
                FROM dbo.{20} 
                <<PlatzhalterWhere>>", adreMemo, adreName1, adreName2
                , adreStrasse, adrePofa, adrePlz, adrePlzPofa, adreOrt
                , adreTelefon, adreTelefax, adreInternet, adreEmail, adreTitel
                , adreInfix, adrePofaOrt, adreHausnummer, adreMobilTel, adreInitials, adreFirma, adreFirma2
                , tabelleAdre);
      }

      /// <summary>
      /// Definiert die SQL-Anweisung, um eine Adresse anhand Ihres Schlüssels abzufragen.
      /// </summary>
      /// <param name="adreMemo">NULL-frei gemachte Wert :'adre_memo'.</param>
      /// <param name="adreName1">NULL-frei gemachte Wert :'adre_name1'.</param>
      /// <param name="adreName2">NULL-frei gemachte Wert :'adre_name2'.</param>
      /// <param name="adreStrasse">NULL-frei gemachte Wert :'adre_strasse'.</param>
      /// <param name="adrePofa">NULL-frei gemachte Wert :'adre_pofa'.</param>
      /// <param name="adrePlz">NULL-frei gemachte Wert :'adre_plz'.</param>
      /// <param name="adrePlzPofa">NULL-frei gemachte Wert :'adre_plzpofa'.</param>
      /// <param name="adreOrt">NULL-frei gemachte Wert :'adre_ort'.</param>
      /// <param name="adreTelefon">NULL-frei gemachte Wert :'adre_telefon'.</param>
      /// <param name="adreTelefax">NULL-frei gemachte Wert :'adre_telefax'.</param>
      /// <param name="adreInternet">NULL-frei gemachte Wert :'adre_internet'.</param>
      /// <param name="adreEmail">NULL-frei gemachte Wert :'adre_email'.</param>
      /// <param name="adreTitel">NULL-frei gemachte Wert :'adre_titel'.</param>
      /// <param name="adreInfix">NULL-frei gemachte Wert :'adre_infix'.</param>
      /// <param name="adrePofaOrt">NULL-frei gemachte Wert :'adre_pofa_ort'.</param>
      /// <param name="adreHausnummer">NULL-frei gemachte Wert :'adre_hausnummer'.</param>
      /// <param name="adreMobilTel">NULL-frei gemachte Wert :'adre_mobilTel'.</param>
      /// <param name="adreInitials">NULL-frei gemachte Wert :'adre_initials'.</param>
      /// <param name="adreFirma">NULL-frei gemachte Wert :'adre_firma'.</param>
      /// <param name="adreFirma2">NULL-frei gemachte Wert :'adre_firma2'.</param>
      /// <param name="tabelleAdre">Name der Tabelle 'Adresse'.</param>
      /// <returns>Das generierte SQL-Statement.</returns>
      protected string _DefiniereSqlSelectEinenStatement(string adreMemo, string adreName1, string adreName2
            , string adreStrasse, string adrePofa, string adrePlz, string adrePlzPofa, string adreOrt
            , string adreTelefon, string adreTelefax, string adreInternet, string adreEmail, string adreTitel
            , string adreInfix, string adrePofaOrt, string adreHausnummer, string adreMobilTel, string adreInitials, string adreFirma, string adreFirma2
            , string tabelleAdre)
      {
         // Same select list as the all-rows template. The WHERE clause binds the same four key
         // parameter names as the delete and update statements, so the array from
         // _ErstelleParameterListeFuerLoeschung fits it.
         return string.Format(
             @"SELECT adre_typ
                    ,adre_key_adre
                    ,adre_ansart
                    ,adre_mandant
                    ,adre_land
                    ,{0} AS adre_memo
                    ,adre_anrede 
                    ,{1} AS adre_name1
                    ,{2} AS adre_name2
                    ,{3} AS adre_strasse
                    ,{4} AS adre_pofa
                    ,{5} AS adre_plz
                    ,{6} AS adre_plzpofa
                    ,{7} AS adre_ort
                    ,{8} AS adre_telefon
                    ,{9} AS adre_telefax
                    ,{10} AS adre_internet 
                    ,{11} AS adre_email 
                    ,adre_editor
                    ,adre_editdat
                    ,adre_anre
                    ,{12} AS adre_titel 
                    ,{13} AS adre_infix
                    ,{14} AS adre_pofa_ort
                    ,{15} AS adre_hausnummer
                    ,{16} AS adre_mobiltel
                    ,{17} AS adre_initials
                    ,{18} AS adre_firma
                    ,adre_kategorie
                    ,{19} AS adre_firma2
                FROM dbo.{20} 
                WHERE adre_typ = @AdreTyp
                AND adre_ansart = @AdreAnsart
                AND adre_key_adre = @AdreKeyAdre
                AND adre_mandant = @AdreMandant", adreMemo, adreName1, adreName2
                , adreStrasse, adrePofa, adrePlz, adrePlzPofa, adreOrt
                , adreTelefon, adreTelefax, adreInternet, adreEmail, adreTitel
                , adreInfix, adrePofaOrt, adreHausnummer, adreMobilTel, adreInitials, adreFirma, adreFirma2
                , tabelleAdre);
      }

      /// <summary>
      /// Definiert die Sql-Anweisung, um eine Adresse zu aktualisieren.
      /// </summary>
      /// <param name="tabelleAdre">Name der Tabelle 'Adresse'.</param>
      /// <param name="adreMemo">Adresse :'adre_memo'.</param>
      /// <param name="adreName1">Adresse :'adre_name1'.</param>
      /// <param name="adreName2">Adresse :'adre_name2'.</param>
      /// <param name="adreStrasse">Adresse :'adre_strasse'.</param>
      /// <param name="adrePofa">Adresse :'adre_pofa'.</param>
      /// <param name="adrePlz">Adresse :'adre_plz'.</param>
      /// <param name="adrePlzPofa">Adresse :'adre_plzpofa'.</param>
      /// <param name="adreOrt">Adresse :'adre_ort'.</param>
      /// <param name="adreTelefon">Adresse :'adre_telefon'.</param>
      /// <param name="adreTelefax">Adresse :'adre_telefax'.</param>
      /// <param name="adreInternet">Adresse :'adre_internet'.</param>
      /// <param name="adreEmail">Adresse :'adre_email'.</param>
      /// <param name="adreTitel">Adresse :'adre_titel'.</param>
      /// <param name="adreInfix">Adresse :'adre_infix'.</param>
      /// <param name="adrePofaOrt">Adresse :'adre_pofa_ort'.</param>
      /// <param name="adreHausnummer">Adresse :'adre_hausnummer'.</param>
      /// <param name="adreMobilTel">Adresse :'adre_mobilTel'.</param>
      /// <param name="adreInitials">Adresse :'adre_initials'.</param>
      /// <param name="adreFirma">Adresse :'adre_firma'.</param>
      /// <param name="adreFirma2">Adresse :'adre_firma2'.</param>
      protected string _DefiniereSqlUpdateStatement(string tabelleAdre, string adreMemo, string adreName1, string adreName2
            , string adreStrasse, string adrePofa, string adrePlz, string adrePlzPofa, string adreOrt
            , string adreTelefon, string adreTelefax, string adreInternet, string adreEmail, string adreTitel
            , string adreInfix, string adrePofaOrt, string adreHausnummer, string adreMobilTel, string adreInitials, string adreFirma
            , string adreFirma2)
      {
         // The table is {0} and the 20 value placeholders are {1} to {20}. For example,
         // "@AdreName1" as {2} gives "adre_name1 = @AdreName1". Six columns (land, anrede, editor,
         // editdat, anre, kategorie) are bound to fixed parameter names and cannot be redirected.
         // The key columns appear only in WHERE, so this update never changes a row's key.
         return string.Format(
             @"UPDATE {0}
                   SET adre_land = @AdreLand,
                       adre_memo = {1},
                       adre_anrede = @AdreAnrede,
                       adre_name1 = {2},
                       adre_name2 = {3},
                       adre_strasse = {4},
                       adre_pofa = {5},
                       adre_plz = {6},
                       adre_plzpofa = {7},
                       adre_ort = {8},
                       adre_telefon = {9},
                       adre_telefax = {10},
                       adre_internet = {11},
                       adre_email = {12},
                       adre_editor = @AdreEditor,
                       adre_editdat = @AdreEditdat,
                       adre_anre = @AdreAnre,
                       adre_titel = {13},
                       adre_infix = {14},
                       adre_pofa_ort = {15},
                       adre_hausnummer = {16},
                       adre_mobiltel = {17},
                       adre_initials = {18},
                       adre_firma = {19},
                       adre_kategorie = @AdreKategorie,
                       adre_firma2 = {20}
                 WHERE adre_typ = @AdreTyp
                   AND adre_ansart = @AdreAnsart
                   AND adre_key_adre = @AdreKeyAdre
                   AND adre_mandant = @AdreMandant",
         tabelleAdre, adreMemo, adreName1, adreName2
                , adreStrasse, adrePofa, adrePlz, adrePlzPofa, adreOrt
                , adreTelefon, adreTelefax, adreInternet, adreEmail, adreTitel
                , adreInfix, adrePofaOrt, adreHausnummer, adreMobilTel, adreInitials, adreFirma
                , adreFirma2);
      }

      /// <summary>
      /// Definiert die Sql-Anweisung, um eine Adresse zu speichern.
      /// </summary>
      /// <param name="tabelleAdre">Name der Tabelle 'Adresse'.</param>
      /// <param name="adreMemo">Adresse :'adre_memo'.</param>
      /// <param name="adreName1">Adresse :'adre_name1'.</param>
      /// <param name="adreName2">Adresse :'adre_name2'.</param>
      /// <param name="adreStrasse">Adresse :'adre_strasse'.</param>
      /// <param name="adrePofa">Adresse :'adre_pofa'.</param>
      /// <param name="adrePlz">Adresse :'adre_plz'.</param>
      /// <param name="adrePlzPofa">Adresse :'adre_plzpofa'.</param>
      /// <param name="adreOrt">Adresse :'adre_ort'.</param>
      /// <param name="adreTelefon">Adresse :'adre_telefon'.</param>
      /// <param name="adreTelefax">Adresse :'adre_telefax'.</param>
      /// <param name="adreInternet">Adresse :'adre_internet'.</param>
      /// <param name="adreEmail">Adresse :'adre_email'.</param>
      /// <param name="adreTitel">Adresse :'adre_titel'.</param>
      /// <param name="adreInfix">Adresse :'adre_infix'.</param>
      /// <param name="adrePofaOrt">Adresse :'adre_pofa_ort'.</param>
      /// <param name="adreHausnummer">Adresse :'adre_hausnummer'.</param>
      /// <param name="adreMobilTel">Adresse :'adre_mobilTel'.</param>
      /// <param name="adreInitials">Adresse :'adre_initials'.</param>
      /// <param name="adreFirma">Adresse :'adre_firma'.</param>
      /// <param name="adreFirma2">Adresse :'adre_firma2'.</param>
      protected string _DefiniereSqlInsertStatement(string tabelleAdre, string adreMemo, string adreName1, string adreName2
            , string adreStrasse, string adrePofa, string adrePlz, string adrePlzPofa, string adreOrt
            , string adreTelefon, string adreTelefax, string adreInternet, string adreEmail, string adreTitel
            , string adreInfix, string adrePofaOrt, string adreHausnummer, string adreMobilTel, string adreInitials, string adreFirma
            , string adreFirma2)
      {
         // The column list and VALUES list pair up by position: 30 columns and 30 values. Here
         // adre_key_adre precedes adre_ansart in both lists alike, so moving a column in one list
         // without the other stores values in the wrong columns. T-SQL accepts INSERT without
         // INTO.
         return string.Format(
             @"INSERT {0}
                        (adre_typ, adre_key_adre, adre_ansart, adre_mandant, 
                         adre_land, adre_memo, adre_anrede, adre_name1, 
                         adre_name2, adre_strasse, adre_pofa, adre_plz, 
                         adre_plzpofa, adre_ort, adre_telefon, adre_telefax, 
                         adre_internet, adre_email, adre_editor, adre_editdat, 
                         adre_anre, adre_titel, adre_infix, adre_pofa_ort, 
                         adre_hausnummer, adre_mobiltel, adre_initials, adre_firma, 
                         adre_kategorie, adre_firma2)
                        VALUES (@AdreTyp, 
                                @AdreKeyAdre,
                                @AdreAnsart, 
                                @AdreMandant, 
                                @AdreLand, 
                                {1}, 
                                @AdreAnrede, 
                                {2}, 
                                {3}, 
                                {4}, 
                                {5}, 
                                {6}, 
                                {7}, 
                                {8}, 
                                {9}, 
                                {10}, 
                                {11}, 
                                {12}, 
                                @AdreEditor, 
                                @AdreEditdat, 
                                @AdreAnre,
                                {13}, 
                                {14}, 
                                {15}, 
                                {16}, 
                                {17}, 
                                {18}, 
                                {19}, 
                                @AdreKategorie, 
                                {20})", tabelleAdre, adreMemo, adreName1, adreName2
                , adreStrasse, adrePofa, adrePlz, adrePlzPofa, adreOrt
                , adreTelefon, adreTelefax, adreInternet, adreEmail, adreTitel
                , adreInfix, adrePofaOrt, adreHausnummer, adreMobilTel, adreInitials, adreFirma
                , adreFirma2);
      }

      #region Protected Methods

      /// <summary>
      /// Fills the same statement fields as the template path, but with fixed text naming the
      /// 'adre' table directly. The selects use SELECT *, and every value column is bound to its
      /// own @-parameter.
      /// </summary>
      protected override void _DefiniereGenerierteSqlStatements()
      {
         // SELECT * returns every column under its own name, which is all ErzeugeDatenObjektAus
         // needs. It filters by @Mandant and carries no "<<PlatzhalterWhere>>" token.
         _SqlSelectAlle = "SELECT * FROM dbo.adre WHERE adre_mandant = @Mandant";

         // Four-key lookup using the same parameter names as the template version, so either text
         // works with the same parameter array.
         _SqlSelectEinen = "SELECT * FROM adre WHERE adre_typ = @AdreTyp   AND adre_ansart = @AdreAnsart   AND adre_key_adre = @AdreKeyAdre   AND adre_mandant = @AdreMandant";

         _SqlDelete = "DELETE FROM adre WHERE adre_typ = @AdreTyp   AND adre_ansart = @AdreAnsart   AND adre_key_adre = @AdreKeyAdre   AND adre_mandant = @AdreMandant";

         // Sets all 26 value columns and filters on the four key columns: the 30 names
         // _ErstelleParameterListeFuerSpeicherung creates. The order of assignments in SET has no
         // effect, so adre_kategorie coming before adre_firma here changes nothing.
         _SqlUpdate = " UPDATE adre    SET adre_land = @AdreLand,        adre_memo = @AdreMemo,        adre_anrede = @AdreAnrede,        adre_name1 = @AdreName1,        adre_name2 = @AdreName2,        adre_strasse = @AdreStrasse,        adre_pofa = @AdrePofa,        adre_plz = @AdrePlz,        adre_plzpofa = @AdrePlzpofa,        adre_ort = @AdreOrt,        adre_telefon = @AdreTelefon,        adre_telefax = @AdreTelefax,        adre_internet = @AdreInternet,        adre_email = @AdreEmail,        adre_editor = @AdreEditor,        adre_editdat = @AdreEditdat,        adre_anre = @AdreAnre,        adre_titel = @AdreTitel,        adre_infix = @AdreInfix,        adre_pofa_ort = @AdrePofaOrt,        adre_hausnummer = @AdreHausnummer,        adre_mobiltel = @AdreMobiltel,        adre_initials = @AdreInitials,        adre_kategorie = @AdreKategorie,        adre_firma = @AdreFirma,        adre_firma2 = @AdreFirma2 WHERE adre_typ = @AdreTyp   AND adre_ansart = @AdreAnsart   AND adre_key_adre = @AdreKeyAdre   AND adre_mandant = @AdreMandant";

         // Both lists put adre_ansart before adre_key_adre and adre_kategorie before adre_firma,
         // the reverse of the template. Because both lists agree, each value still reaches its
         // column.
         _SqlInsert = "INSERT adre (adre_typ, adre_ansart, adre_key_adre, adre_mandant,   adre_land, adre_memo, adre_anrede, adre_name1,   adre_name2, adre_strasse, adre_pofa, adre_plz,   adre_plzpofa, adre_ort, adre_telefon, adre_telefax,   adre_internet, adre_email, adre_editor, adre_editdat,   adre_anre, adre_titel, adre_infix, adre_pofa_ort,   adre_hausnummer, adre_mobiltel, adre_initials, adre_kategorie,   adre_firma, adre_firma2) VALUES (@AdreTyp, @AdreAnsart, @AdreKeyAdre, @AdreMandant,   @AdreLand, @AdreMemo, @AdreAnrede, @AdreName1,   @AdreName2, @AdreStrasse, @AdrePofa, @AdrePlz,   @AdrePlzpofa, @AdreOrt, @AdreTelefon, @AdreTelefax,   @AdreInternet, @AdreEmail, @AdreEditor, @AdreEditdat,   @AdreAnre, @AdreTitel, @AdreInfix, @AdrePofaOrt,   @AdreHausnummer, @AdreMobiltel, @AdreInitials, @AdreKategorie,   @AdreFirma, @AdreFirma2)";

         _SqlDeleteFuerFilter = "DELETE FROM adre WHERE adre_mandant = @Mandant";
      }

      /// <summary>
      /// Only adre_mandant is checked. A value of 0 or below, for example 0 or -1, raises an
      /// ArgumentException without a message, while 1 passes. adre_typ, adre_ansart and
      /// adre_key_adre are not checked here.
      /// </summary>
      protected override void _PruefeSchluesselFelder(GlobaleDefinitionen.Kasse.AdreKasse element)
      {
         if (element.adre_mandant <= 0)
         {
            throw new ArgumentException();
         }
      }

      /// <summary>
      /// Builds a new AdreKasse from one record by column name, not position, so it works with the
      /// aliased template selects as well as with SELECT *. The four key columns and adre_editor
      /// are read as int, adre_editdat as DateTime, adre_anre as decimal, adre_kategorie as byte,
      /// and the rest as string.
      /// </summary>
      public override GlobaleDefinitionen.Kasse.AdreKasse ErzeugeDatenObjektAus(IDataRecord datensatz)
      {
         // Status is set to Unveraendert, so an object just read from the database starts out
         // marked as unchanged.
         return new GlobaleDefinitionen.Kasse.AdreKasse()
         {
            adre_typ = _ErmittleWert<int>(datensatz, "adre_typ"),
            adre_ansart = _ErmittleWert<int>(datensatz, "adre_ansart"),
            adre_key_adre = _ErmittleWert<int>(datensatz, "adre_key_adre"),
            adre_mandant = _ErmittleWert<int>(datensatz, "adre_mandant"),
            adre_land = _ErmittleWert<string>(datensatz, "adre_land"),
            adre_memo = _ErmittleWert<string>(datensatz, "adre_memo"),
            adre_anrede = _ErmittleWert<string>(datensatz, "adre_anrede"),
            adre_name1 = _ErmittleWert<string>(datensatz, "adre_name1"),
            adre_name2 = _ErmittleWert<string>(datensatz, "adre_name2"),
            adre_strasse = _ErmittleWert<string>(datensatz, "adre_strasse"),
            adre_pofa = _ErmittleWert<string>(datensatz, "adre_pofa"),
            adre_plz = _ErmittleWert<string>(datensatz, "adre_plz"),
            adre_plzpofa = _ErmittleWert<string>(datensatz, "adre_plzpofa"),
            adre_ort = _ErmittleWert<string>(datensatz, "adre_ort"),
            adre_telefon = _ErmittleWert<string>(datensatz, "adre_telefon"),
            adre_telefax = _ErmittleWert<string>(datensatz, "adre_telefax"),
            adre_internet = _ErmittleWert<string>(datensatz, "adre_internet"),
            adre_email = _ErmittleWert<string>(datensatz, "adre_email"),
            adre_editor = _ErmittleWert<int>(datensatz, "adre_editor"),
            adre_editdat = _ErmittleWert<DateTime>(datensatz, "adre_editdat"),
            adre_anre = _ErmittleWert<decimal>(datensatz, "adre_anre"),
            adre_titel = _ErmittleWert<string>(datensatz, "adre_titel"),
            adre_infix = _ErmittleWert<string>(datensatz, "adre_infix"),
            adre_pofa_ort = _ErmittleWert<string>(datensatz, "adre_pofa_ort"),
            adre_hausnummer = _ErmittleWert<string>(datensatz, "adre_hausnummer"),
            adre_mobiltel = _ErmittleWert<string>(datensatz, "adre_mobiltel"),
            adre_initials = _ErmittleWert<string>(datensatz, "adre_initials"),
            adre_kategorie = _ErmittleWert<byte>(datensatz, "adre_kategorie"),
            adre_firma = _ErmittleWert<string>(datensatz, "adre_firma"),
            adre_firma2 = _ErmittleWert<string>(datensatz, "adre_firma2"),
            Status = GlobaleDefinitionen.ElementStatus.Unveraendert
         };
      }

      /// <summary>
      /// One parameter per column, 30 in all, including the four keys. The update uses the keys in
      /// its WHERE clause and the insert writes them as column values. Each name must match the
      /// placeholders in both the template and literal statements exactly, spelling included.
      /// </summary>
      protected override IDataParameter[] _ErstelleParameterListeFuerSpeicherung(GlobaleDefinitionen.Kasse.AdreKasse element)
      {
         return new IDataParameter[]{Abfragen.ErzeugeParameter("@AdreTyp", element.adre_typ),
                                     Abfragen.ErzeugeParameter("@AdreAnsart", element.adre_ansart),
                                     Abfragen.ErzeugeParameter("@AdreKeyAdre", element.adre_key_adre),
                                     Abfragen.ErzeugeParameter("@AdreMandant", element.adre_mandant),
                                     Abfragen.ErzeugeParameter("@AdreLand", element.adre_land),
                                     Abfragen.ErzeugeParameter("@AdreMemo", element.adre_memo),
                                     Abfragen.ErzeugeParameter("@AdreAnrede", element.adre_anrede),
                                     Abfragen.ErzeugeParameter("@AdreName1", element.adre_name1),
                                     Abfragen.ErzeugeParameter("@AdreName2", element.adre_name2),
                                     Abfragen.ErzeugeParameter("@AdreStrasse", element.adre_strasse),
                                     Abfragen.ErzeugeParameter("@AdrePofa", element.adre_pofa),
                                     Abfragen.ErzeugeParameter("@AdrePlz", element.adre_plz),
                                     Abfragen.ErzeugeParameter("@AdrePlzpofa", element.adre_plzpofa),
                                     Abfragen.ErzeugeParameter("@AdreOrt", element.adre_ort),
                                     Abfragen.ErzeugeParameter("@AdreTelefon", element.adre_telefon),
                                     Abfragen.ErzeugeParameter("@AdreTelefax", element.adre_telefax),
                                     Abfragen.ErzeugeParameter("@AdreInternet", element.adre_internet),
                                     Abfragen.ErzeugeParameter("@AdreEmail", element.adre_email),
                                     Abfragen.ErzeugeParameter("@AdreEditor", element.adre_editor),
                                     Abfragen.ErzeugeParameter("@AdreEditdat", element.adre_editdat),
                                     Abfragen.ErzeugeParameter("@AdreAnre", element.adre_anre),
                                     Abfragen.ErzeugeParameter("@AdreTitel", element.adre_titel),
                                     Abfragen.ErzeugeParameter("@AdreInfix", element.adre_infix),
                                     Abfragen.ErzeugeParameter("@AdrePofaOrt", element.adre_pofa_ort),
                                     Abfragen.ErzeugeParameter("@AdreHausnummer", element.adre_hausnummer),
                                     Abfragen.ErzeugeParameter("@AdreMobiltel", element.adre_mobiltel),
                                     Abfragen.ErzeugeParameter("@AdreInitials", element.adre_initials),
                                     Abfragen.ErzeugeParameter("@AdreKategorie", element.adre_kategorie),
                                     Abfragen.ErzeugeParameter("@AdreFirma", element.adre_firma),
                                     Abfragen.ErzeugeParameter("@AdreFirma2", element.adre_firma2)};
      }

      /// <summary>
      /// Erstellt DB-Parameter für ein 'Adresse' anhand dessen PK-Felder.
      /// </summary>
      /// <param name="element">Das 'Adresse'.</param>
      /// <returns>Array von Datenbankparametern.</returns>
      protected override IDataParameter[] _ErstelleParameterListeFuerLoeschung(GlobaleDefinitionen.Kasse.AdreKasse element)
      {
         // Only the four key values, enough for the delete and the single-row select.
         // _SqlDeleteFuerFilter expects @Mandant instead and is not served by this array.
         return new IDataParameter[]{Abfragen.ErzeugeParameter("@AdreTyp", element.adre_typ),
                                     Abfragen.ErzeugeParameter("@AdreAnsart", element.adre_ansart),
                                     Abfragen.ErzeugeParameter("@AdreKeyAdre", element.adre_key_adre),
                                     Abfragen.ErzeugeParameter("@AdreMandant", element.adre_mandant)};
      }

      protected override void _SetzeAktuelleFehlermeldungenFuer(GlobaleDefinitionen.Kasse.AdreKasse element)
      {
         // Assigns a fresh result from a new AdreKassePruefung's Pruefe for this element, so
         // messages from a previously checked element are replaced, not added to.
         AktuelleFehlermeldungen = new GlobaleDefinitionen.Kasse.AdreKassePruefung().Pruefe(element);
      }

      #endregion Protected Methods
   }
}
