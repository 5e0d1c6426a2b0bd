/*
 * Holds one platform row with its login, pay and statistics lists.
 */
using System.Collections.Generic;

public class PlatformMetaData
{
    public int mID;
    public string mPlatformDescription;
    public List<string> mLoginMode;
    public List<string> mPayMode;
    public List<string> mStatistics;
}
