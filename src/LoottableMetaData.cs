/*
 * Holds one loot table row: an award ID plus an entity ID and quantity.
 */
using UnityEngine;

public class LoottableMetaData
{
	public int mID;
	public int mEntityID;
	public int mEntityNum;
}
