/*
 * Battle type enumeration with a single member, Normal, whose value is zero.
 */
using UnityEngine;

public enum eBattleType
{
    Normal = 0x00,
}
