/*
 * Generic table loader that fills a string-keyed dictionary by reflection. Each public member of T
 * whose name starts with 'm' is read from the column named without that letter. Subclasses choose
 * the file by overriding MetaDataFile.
 */
using System.Collections.Generic;
using UnityEngine;

public class IMetaDataManager<T> where T: new()
{
	protected Dictionary<string, T> mMetaDataMap = new Dictionary<string, T> ();

	public virtual string MetaDataFile { get { return string.Empty; } }

	public void Clear() { mMetaDataMap.Clear(); }

	/// <summary>
	/// Each row is stored in mMetaDataMap under its first column, the reader's key column. Dump is
	/// not called.
	/// </summary>
	public bool Init()
	{
		Clear();
		
		var reader = new TabTableReader();
		if (!reader.LoadFromFile(MetaDataFile))
			return false;
		
		var lineCount = reader.GetLineCount();
		if (lineCount < 1)
		{
			Debug.LogError("No line loaded from level meta data file:" + MetaDataFile);
			return false;
		}
		
		for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
		{
			T p = new T ();
			
			var infos = typeof(T).GetMembers();
			for (int j = 0; j < infos.Length; j++)
			{
				string name = infos[j].Name;
				// For a field named mName the column read is Name; members of T whose names do not
				// start with 'm' are skipped.
				if (name[0] != 'm')
					continue;

				string temp = string.Empty;
				if (!reader.getValue(RemoveFirstCharacter(name), lineIndex, out temp))
					return false;

				// The column text is assigned as a string, so each matched member must be a public
				// string field of T or SetValue throws.
				p.GetType().GetField(infos[j].Name).SetValue(p, temp);
			}

			string key;
			reader.getValue(reader.listname[0], lineIndex, out key);
			mMetaDataMap[key] = p;
		}
		return true;
	}

	int Count { get { return mMetaDataMap.Count; } }

	void Dump()
	{
		Debug.Log("UrlMetaDataManager::Dump()");
		Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
	}

	public string RemoveFirstCharacter(string temp)
	{
		return temp.Substring (1);
	}
}
