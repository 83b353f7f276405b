/*
 * Configures receipt handling for one branch and register: the target endpoint, the log level and
 * the nested authentication settings.
 */
using Microsoft.Extensions.Logging;

namespace ElvoNex.Kasse.Basis
{
    public class KassenbonSettings
    {
        public int Filiale { get; set; }
        public int Kasse { get; set; }
        public string Endpoint { get; set; }
        public LogLevel LogLevel { get; set; }
        public AuthenticationSettings Authentication { get; set; }
    }
}
