/*
 * Generic service base that forwards each operation to a TMapper. The mapper either comes from the
 * constructor or is built lazily on the first operation call. It is built by the _Erzeuge delegate
 * from that call's ServerParameter and the IDbZugriff stored earlier by
 * InitialisiereImplementation or by the session-factory constructor. In both cases,
 * InitialisiereMapper is called with the stored access before the mapper is used. Save results are
 * read back from the mapper's AktuelleFehlermeldungen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ElvoNex.Datenzugriff;
using GlobaleDefinitionen;

namespace Implementationen
{
    /// <summary>
    /// Basis der Services: reicht die allgemeinen Operationen an den Mapper weiter. Ohne übergebenen Mapper erzeugt
    /// _Erzeuge ihn beim ersten Aufruf mit dem Datenbankzugriff aus InitialisiereImplementation.
    /// </summary>
    public abstract class ImplementationenBasis<T, TMapper> : IImplementation<T> where TMapper : class, IDatenMapper<T>
    {
        /// <summary>
        /// Only read while Mapper is still null, and it receives the ServerParameter of the first
        /// call. The mapper built from it is then kept for later calls with other parameters.
        /// </summary>
        protected Func<ServerParameter, IDbZugriff, TMapper> _Erzeuge;
        protected IDbZugriff _DbZugriff;

        protected ImplementationenBasis(TMapper mapper)
        {
            Mapper = mapper;
        }

        /// <summary>
        /// Der Service arbeitet mit dem Zugriff der sessionFactory, ohne InitialisiereImplementation.
        /// </summary>
        protected ImplementationenBasis(TMapper mapper, IDbSessionFactory sessionFactory) : this(mapper)
        {
            _DbZugriff = sessionFactory.ErzeugeDbZugriff();
            // With a null mapper, only the access is stored, for _Erzeuge to use later.
            Mapper?.InitialisiereMapper(_DbZugriff);
        }

        protected TMapper Mapper { get; private set; }

        public virtual void InitialisiereImplementation(IDbZugriff dbZugriff)
        {
            _DbZugriff = dbZugriff;
            // Rebinds an existing mapper to the new access. Without a mapper, the access waits in
            // _DbZugriff for _ErstelleBenoetigtenMapper.
            Mapper?.InitialisiereMapper(dbZugriff);
        }

        public virtual ObservableCollection<T> HoleAlleFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien)
        {
            _ErstelleBenoetigtenMapper(serverParameter);
            return Mapper.HoleAlleFuerFilter(serverParameter, filterkriterien);
        }

        public virtual T HoleEinen(ServerParameter serverParameter, T element)
        {
            _ErstelleBenoetigtenMapper(serverParameter);
            return Mapper.HoleEinen(serverParameter, element);
        }

        public virtual ObservableCollection<T> HoleKurzliste(ServerParameter serverParameter)
        {
            _ErstelleBenoetigtenMapper(serverParameter);
            return Mapper.HoleKurzliste(serverParameter);
        }

        public virtual FehlerObjekt Speichere(ServerParameter serverParameter, T element)
        {
            _ErstelleBenoetigtenMapper(serverParameter);
            Mapper.Speichere(serverParameter, element);
            // Whatever the mapper's Speichere returns is not used; the result is the mapper's
            // AktuelleFehlermeldungen, read after the save.
            return Mapper.AktuelleFehlermeldungen;
        }

        /// <summary>
        /// Speichert die Elemente der Reihe nach und hört beim ersten Fehler auf.
        /// </summary>
        public virtual FehlerObjekt SpeichereListe(ServerParameter serverParameter, IList<T> liste)
        {
            foreach (var element in liste)
            {
                // Elements saved before the failing one are not undone here. An empty list gives
                // an empty FehlerObjekt.
                var fehler = Speichere(serverParameter, element);
                if (fehler.HatFehler())
                {
                    return fehler;
                }
            }

            return new FehlerObjekt();
        }

        public virtual void Loesche(ServerParameter serverParameter, T element)
        {
            _ErstelleBenoetigtenMapper(serverParameter);
            Mapper.Loesche(serverParameter, element);
        }

        public virtual void LoescheFuerFilter(ServerParameter serverParameter, IList<Filterkriterium> filterkriterien)
        {
            _ErstelleBenoetigtenMapper(serverParameter);
            Mapper.LoescheFuerFilter(serverParameter, filterkriterien);
        }

        /// <summary>
        /// Erzeugt den Mapper über _Erzeuge, wenn keiner übergeben wurde.
        /// </summary>
        protected void _ErstelleBenoetigtenMapper(ServerParameter serverParameter)
        {
            if (Mapper != null)
            {
                return;
            }

            // The delegate receives the access stored before. If no initialisation ran, that
            // access is null.
            Mapper = _Erzeuge(serverParameter, _DbZugriff);
            Mapper.InitialisiereMapper(_DbZugriff);
        }
    }
}
