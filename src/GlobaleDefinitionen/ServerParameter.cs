namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Angaben des Aufrufers, die jeder Service-Aufruf mitbringt: Mandant, Bearbeiter und Benutzerkennung.
    /// </summary>
    public class ServerParameter
    {
        public byte Mandant { get; set; }

        public short Editor { get; set; }

        public string UserId { get; set; }
    }
}
