/// <summary>
/// Holds one camera table row: zoom size, move time and target horizontal position.
/// </summary>
public class CameraMetaData
{
    public enum eCameraPos
    {
        Left = 0,
        Mid = 1,
        Right=2,
    }

    public int mID;
    public float mSize;
    public float mTime;
    public eCameraPos mPosition;        
}
