namespace ValroNor.DTO
{
    /// <summary>
    /// What the app offers with a server alert: a link to another app, a request to rate this
    /// one, or a plain notice.
    /// </summary>
    public enum LinkType
    {
        None,
        GetGooglePlus,
        RateApp
    }
}
