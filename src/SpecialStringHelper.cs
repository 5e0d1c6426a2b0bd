/*
 * Substitutes a name for every occurrence of the placeholder token, returning the input unchanged
 * when the token is absent.
 */
using UnityEngine;

public class SpecialStringDefine
{
	public const string NAME = "#NAME";

}

public class SpecialStringHelper
{

	public SpecialStringHelper ()
	{
	}

	public static string ReplaceName(string str, string name)
	{
		string returnStr = str;
		if (str.IndexOf (SpecialStringDefine.NAME) >= 0)
		{
			returnStr = str.Replace(SpecialStringDefine.NAME, name);
		}
		return returnStr;
	}
}
