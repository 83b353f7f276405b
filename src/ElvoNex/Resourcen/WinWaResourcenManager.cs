/*
 * Looks up application texts by key in the embedded resource ElvoNex.Resourcen.WinWaTexte for the
 * thread's current UI culture; an unknown key yields null.
 */
using System.Resources;

namespace ElvoNex.Resourcen
{
    /// <summary>
    /// Liest die Texte aus der Ressourcendatei WinWaTexte.resx.
    /// </summary>
    public class WinWaResourcenManager : IWinWaResourcenManager
    {
        private static readonly ResourceManager _Texte = new ResourceManager("ElvoNex.Resourcen.WinWaTexte", typeof(WinWaResourcenManager).Assembly);

        public string this[string schluessel]
        {
            get { return _Texte.GetString(schluessel); }
        }
    }
}
