/*
 * Manages vouchers through a mapper: bulk creation of numbered vouchers, lookup by number,
 * validated saving, and an update save that chooses between a plain save and the mapper's update
 * path. Bulk creation first checks every generated number against the stored vouchers. It saves
 * only when no number collides, and it collects the mapper's messages for each voucher. Hole and
 * Speichere turn exceptions into null or a resource message, while SpeichereAktualisierten logs
 * them and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ElvoNex;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Resourcen;
using GlobaleDefinitionen;

namespace Implementationen.Kasse
{
    public class GutsImplementation : ImplementationenBasis<Guts, IGutsMapper>, IGutsService
    {
        private readonly IGutscheinValidator _Validator;
        private readonly IWinWaResourcenManager _Resourcen;

        /// <summary>
        /// Default wiring with the concrete mapper, validator and resource manager.
        /// </summary>
        public GutsImplementation() : this(new GutsMapper(), new GutscheinValidator(), new WinWaResourcenManager())
        {
        }

        public GutsImplementation(IGutsMapper mapper, IGutscheinValidator validator, IWinWaResourcenManager resourcen) : base(mapper)
        {
            _Validator = validator;
            _Resourcen = resourcen;
        }

        public GutsImplementation(IGutsMapper mapper, ElvoNex.Datenzugriff.IDbSessionFactory sessionFactory,
            IGutscheinValidator validator, IWinWaResourcenManager resourcen) : base(mapper, sessionFactory)
        {
            _Validator = validator;
            _Resourcen = resourcen;
        }

        [OperationBehavior(Impersonation = ImpersonationOption.Allowed)]
        public FehlerObjekt GutscheineErzeugen(ServerParameter parameter, NeueGutscheine gutscheine)
        {
            var fehlermeldungen = new FehlerObjekt();
            var neueGutscheine = new List<Guts>();
            var fehler = false;
            // Anzahl must be between 1 and 1000; outside that range no voucher is built or saved.
            if (gutscheine.Anzahl < 1)
            {
                fehler = true;
                fehlermeldungen.Add(new Fehler { Fehlermeldung = "Ungueltige Anzahl an Gutscheinen.", ImplementationsTyp = "GutsImplementation" });
            }

            if (gutscheine.Anzahl > 1000)
            {
                fehler = true;
                fehlermeldungen.Add(new Fehler { Fehlermeldung = "Die Anzahl an Gutscheinen ist zu groß.", ImplementationsTyp = "GutsImplementation" });
            }

            if (!fehler)
            {
                // Vouchers are only built and collected here; saving waits until every number has
                // been checked.
                for (var i = 0; i < gutscheine.Anzahl; i++)
                {
                    // Each voucher starts at status 0 with the full Wert as its created amount and
                    // the register's KassID as branch key, under the caller's Mandant.
                    var gutschein = new Guts
                    {
                        guts_mandant = parameter.Mandant,
                        guts_betrag_erstellt = gutscheine.Wert,
                        guts_erzeugt = DateTime.Now,
                        guts_erzeugt_von = 0,
                        guts_fuer_verkauf = gutscheine.GutscheineFuerVerkaufBestimmt,
                        guts_gueltig_bis = gutscheine.GueltigBis,
                        guts_gueltig_von = gutscheine.GueltigVon,
                        guts_key_fili = gutscheine.KassID,
                        guts_key_guta = gutscheine.GutaID,
                        guts_status = 0
                    };
                    // The number is Vorsatz followed by Startnummer + i; the parentheses make that
                    // sum come first.
                    var gutscheinNummer = gutscheine.Vorsatz + (gutscheine.Startnummer + i);
                    // One exact-match query per number, run against the stored vouchers.
                    var vorhandeneGutscheine = Mapper.HoleAlleFuerFilter(parameter, new List<Filterkriterium> { _GutscheinNummerIstGleich(gutscheinNummer) });
                    if (vorhandeneGutscheine.Count > 0)
                    {
                        fehler = true;
                        fehlermeldungen.Add(new Fehler { Fehlermeldung = $"Gutschein mit Nummer {gutscheinNummer} bereits vorhanden." });
                        // Leaving with fehler set skips the save loop, so a single collision means
                        // no voucher of the batch is written.
                        break;
                    }

                    gutschein.guts_nummer = gutscheinNummer;
                    gutschein.Status = ElementStatus.Neu;
                    neueGutscheine.Add(gutschein);
                }

                if (!fehler)
                {
                    foreach (var neuerGutschein in neueGutscheine)
                    {
                        // Mapper errors do not stop the loop; later vouchers are still saved and
                        // all messages are collected.
                        Mapper.Speichere(parameter, neuerGutschein);
                        fehlermeldungen.AddRange(Mapper.AktuelleFehlermeldungen.Fehlermeldungen);
                    }
                }
            }

            return fehlermeldungen;
        }

        public Guts Hole(ServerParameter serverParameter, string gutscheinNummer)
        {
            try
            {
                // Any exception yields null, the same result as when no voucher has that number.
                return Mapper.HoleAlleFuerFilter(serverParameter, new List<Filterkriterium> { _GutscheinNummerIstGleich(gutscheinNummer) }).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public override FehlerObjekt Speichere(ServerParameter serverParameter, Guts guts)
        {
            var fehlermeldungen = new FehlerObjekt();
            try
            {
                fehlermeldungen.AddRange(_Validator.Validate(guts).Fehlermeldungen);
                // The mapper is only called when validation found no errors.
                if (!fehlermeldungen.HatFehler())
                {
                    Mapper.Speichere(serverParameter, guts);
                    if (Mapper.AktuelleFehlermeldungen.HatFehler())
                    {
                        fehlermeldungen.AddRange(Mapper.AktuelleFehlermeldungen.Fehlermeldungen);
                    }
                }

                return fehlermeldungen;
            }
            catch
            {
                // Any exception, from the validator or the mapper, is reported as one resource
                // message instead of being thrown.
                fehlermeldungen.Add("FehlerBeimErzeugendesGutscheins", _Resourcen["FehlerBeimErzeugendesGutscheins"]);
                return fehlermeldungen;
            }
        }

        public FehlerObjekt SpeichereAktualisierten(ServerParameter serverParameter, Guts element, IList<Filterkriterium> filterkriterien)
        {
            try
            {
                _ErstelleBenoetigtenMapper(serverParameter);
                // Only the first match of the caller's filter decides which branch is taken.
                var gutschein = HoleAlleFuerFilter(serverParameter, filterkriterien).FirstOrDefault();
                if (gutschein == null)
                {
                    // No match: the element is marked new and takes the validated save.
                    element.Status = ElementStatus.Neu;
                    return Speichere(serverParameter, element);
                }

                // The match is the same record by key, so the normal validated save is used.
                if (gutschein.guts_key_guts == element.guts_key_guts)
                {
                    return Speichere(serverParameter, element);
                }

                // Another record matches: the element is validated, then saved through the
                // mapper's update path instead of Speichere.
                var fehlermeldungen = new FehlerObjekt();
                fehlermeldungen.AddRange(_Validator.Validate(element).Fehlermeldungen);
                if (fehlermeldungen.HatFehler())
                {
                    return fehlermeldungen;
                }

                Mapper.SpeichereAktalisierten(serverParameter, element);
                if (Mapper.AktuelleFehlermeldungen.HatFehler())
                {
                    fehlermeldungen.AddRange(Mapper.AktuelleFehlermeldungen.Fehlermeldungen);
                }

                return fehlermeldungen;
            }
            catch (Exception e)
            {
                // Unlike Hole and Speichere, errors here are logged and then rethrown to the
                // caller.
                LogSchreiber.SchreibeException(e, serverParameter.UserId, "IPOS");
                throw;
            }
        }

        /// <summary>
        /// Exact string equality on guts_nummer, shared by the duplicate check and Hole.
        /// </summary>
        private static Filterkriterium _GutscheinNummerIstGleich(string gutscheinNummer)
        {
            return new Filterkriterium
            {
                Filtertyp = Filtertyp.String,
                Operator = Operator.Gleich,
                Tabellenfeld = "guts_nummer",
                Wert = gutscheinNummer
            };
        }
    }
}
