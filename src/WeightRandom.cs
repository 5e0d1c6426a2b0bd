/// <summary>
/// Generic type over T that declares no members.
/// </summary>
public class WeightRandom<T>
{

}
