/// <summary>
/// Empty class with only a no-argument constructor and no state.
/// </summary>
public class MetaDataHelper
{
	public MetaDataHelper()
	{
	}
}
