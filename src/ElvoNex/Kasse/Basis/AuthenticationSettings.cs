/*
 * Holds the settings for signing in at an endpoint: a skip switch, client id and secret, user name
 * and password, and a scope.
 */
namespace ElvoNex.Kasse.Basis
{
    public class AuthenticationSettings
    {
        public bool Ignore { get; set; }
        public string Endpoint { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Scope { get; set; }
    }
}
