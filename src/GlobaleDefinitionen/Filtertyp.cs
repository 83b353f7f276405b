namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Art eines Filterkriteriums. Eine Gruppe vom Typ Und verknüpft ihre Glieder mit AND, eine Gruppe
    /// ohne Filtertyp (Oder) mit OR.
    /// </summary>
    public enum Filtertyp
    {
        Oder,
        String,
        Normal,
        Und
    }
}
