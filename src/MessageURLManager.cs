using Message;

/// <summary>
/// Url of a message's server: the eMessageUrl member names the row of the url table.
/// </summary>
public static class MessageURLManager
{
    /// <summary>
    /// string.Empty for an id that the url table doesn't hold.
    /// </summary>
    public static string GetURL(int urlId)
    {
        return UrlMetaDataManager.Instance.GetUrl(((eMessageUrl)urlId).ToString());
    }
}
