using UnityEngine;

/// <summary>
/// Component with a public Test method whose body is empty.
/// </summary>
public class Unit_TestForServer : MonoBehaviour
{
    public void Test()
    {
    }
}
