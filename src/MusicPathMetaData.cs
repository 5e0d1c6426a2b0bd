/// <summary>
/// Holds one row of the music path table, keyed by a string ID.
/// </summary>
public class MusicPathMetaData
{
    public string mID;
    public string mPath;
    public bool mLoop;
}
