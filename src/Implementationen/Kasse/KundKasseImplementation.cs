/*
 * Assembles a register customer with its addresses and contact persons. It uses its own mapper
 * plus separate address and contact services that get the same database access. HoleKundenDaten
 * first stores the mandant and the customer key in instance fields, then runs three filtered
 * queries built from those fields. The private fetches therefore depend on that order and on state
 * kept between calls. ErmittleNochOffenenGwvWertFuer asks the mapper for an open value and turns
 * any failure into a logged 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElvoNex;
using ElvoNex.Datenzugriff;
using ElvoNex.Datenzugriff.Kasse;
using ElvoNex.Kasse;
using ElvoNex.Kasse.Basis.Datenzugriff;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Kasse;

namespace Implementationen.Kasse
{
    public class KundKasseImplementation : ImplementationenBasis<KundKasse, IKundKasseMapper>, IKundKasseService
    {
        private readonly IAdreKasseService _AdreKasseImplementation;
        private readonly IKdapKasseService _KdapKasseImplementation;
        /// <summary>
        /// Per-call state set by _UebernehmeParameter and read by the filter builders; each
        /// HoleKundenDaten call overwrites it.
        /// </summary>
        private ServerParameter _ServerParameter;
        private int _KeyKund;
        private byte _Mandant;

        /// <summary>
        /// No mapper is passed; instead _Erzeuge is set to the factory, and default address and
        /// contact services are created.
        /// </summary>
        public KundKasseImplementation() : this(null, new AdreKasseImplementation(), new KdapKasseImplementation())
        {
            _Erzeuge = DatenMapperFabrik.Erzeuge<IKundKasseMapper>;
        }

        public KundKasseImplementation(IKundKasseMapper mapper, IAdreKasseService adreKasseImplementation,
            IKdapKasseService kdapKasseImplementation) : base(mapper)
        {
            _AdreKasseImplementation = adreKasseImplementation;
            _KdapKasseImplementation = kdapKasseImplementation;
        }

        /// <summary>
        /// The address and contact services are created here and share the access of the session
        /// factory.
        /// </summary>
        public KundKasseImplementation(IKundKasseMapper mapper, IDbSessionFactory sessionFactory) : base(mapper, sessionFactory)
        {
            _AdreKasseImplementation = new AdreKasseImplementation();
            _KdapKasseImplementation = new KdapKasseImplementation();
            _AdreKasseImplementation.InitialisiereImplementation(_DbZugriff);
            _KdapKasseImplementation.InitialisiereImplementation(_DbZugriff);
        }

        /// <summary>
        /// Hands the same access to both helper services so that all three query through it.
        /// </summary>
        public override void InitialisiereImplementation(IDbZugriff dbZugriff)
        {
            base.InitialisiereImplementation(dbZugriff);
            _AdreKasseImplementation.InitialisiereImplementation(dbZugriff);
            _KdapKasseImplementation.InitialisiereImplementation(dbZugriff);
        }

        public KundKasse HoleKundenDaten(byte mandant, int? keyKund)
        {
            _UebernehmeParameter(mandant, keyKund);
            var kunde = _HoleKunden();
            // When no customer matched, the empty KundKasse still receives the address and contact
            // lists.
            kunde.Adressen = _HoleAdressen();
            kunde.Ansprechpartner = _HoleAnsprechpartner();
            return kunde;
        }

        private KundKasse _HoleKunden()
        {
            var kunden = HoleAlleFuerFilter(_ServerParameter, _ErstelleKundenFilterkriterien());
            // A null or empty result gives an empty KundKasse rather than null.
            if (kunden == null || !kunden.Any())
            {
                return new KundKasse();
            }

            return kunden.FirstOrDefault();
        }

        private List<Filterkriterium> _ErstelleKundenFilterkriterien()
        {
            return new List<Filterkriterium>
            {
                Filterkriterium.FilterkriteriumFuer<KundKasse>(Filtertyp.String, Operator.Gleich, k => k.kund_key_kund, _KeyKund),
                Filterkriterium.FilterkriteriumFuer<KundKasse>(Filtertyp.String, Operator.Gleich, k => k.kund_mandant, _Mandant)
            };
        }

        private List<AdreKasse> _HoleAdressen()
        {
            var adressen = _AdreKasseImplementation.HoleAlleFuerFilter(_ServerParameter, _ErstelleAdressenFilterkriterien());
            // A null result becomes an empty list, so Adressen is never set to null here.
            if (adressen == null)
            {
                return new List<AdreKasse>();
            }

            return adressen.ToList();
        }

        private List<Filterkriterium> _ErstelleAdressenFilterkriterien()
        {
            return new List<Filterkriterium>
            {
                Filterkriterium.FilterkriteriumFuer<AdreKasse>(Filtertyp.String, Operator.Gleich, k => k.adre_mandant, _Mandant),
                Filterkriterium.FilterkriteriumFuer<AdreKasse>(Filtertyp.String, Operator.Gleich, a => a.adre_key_adre, _KeyKund)
            };
        }

        private IList<KdapKasse> _HoleAnsprechpartner()
        {
            var ansprechpartner = _KdapKasseImplementation.HoleAlleFuerFilter(_ServerParameter, _ErstelleAnsprechpartnerFilterkriterien());
            if (ansprechpartner == null)
            {
                return new List<KdapKasse>();
            }

            return ansprechpartner.ToList();
        }

        private IList<Filterkriterium> _ErstelleAnsprechpartnerFilterkriterien()
        {
            return new List<Filterkriterium>
            {
                Filterkriterium.FilterkriteriumFuer<KdapKasse>(Filtertyp.String, Operator.Gleich, k => k.kdap_mandant, _Mandant),
                Filterkriterium.FilterkriteriumFuer<KdapKasse>(Filtertyp.String, Operator.Gleich, k => k.kdap_key_kund, _KeyKund),
                Filterkriterium.FilterkriteriumFuer<KdapKasse>(Filtertyp.String, Operator.IstNull, k => k.kdap_deleditor, string.Empty),
                Filterkriterium.FilterkriteriumFuer<KdapKasse>(Filtertyp.String, Operator.IstNull, k => k.kdap_deldat, string.Empty)
            };
        }

        private void _UebernehmeParameter(byte mandant, int? keyKund)
        {
            // The new ServerParameter carries only the mandant; its other members keep their
            // defaults.
            _ServerParameter = new ServerParameter { Mandant = mandant };
            // A null key becomes 0, so the queries then look for customer key 0.
            _KeyKund = keyKund ?? 0;
            _Mandant = mandant;
        }

        public decimal ErmittleNochOffenenGwvWertFuer(ServerParameter serverParameter, int keyKund)
        {
            try
            {
                _ErstelleBenoetigtenMapper(serverParameter);
                return Mapper.ErmittleNochOffenenGwvWertFuer(serverParameter, keyKund);
            }
            catch (Exception e)
            {
                // Without parameters the log uses "User" as the user id. After logging, 0 is
                // returned, so a failure looks the same as no open value.
                LogSchreiber.SchreibeException(e, serverParameter == null ? "User" : serverParameter.UserId, "IPOS");
            }

            return 0;
        }
    }
}
