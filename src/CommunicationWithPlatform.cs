/// <summary>
/// Static CallMethod takes a method name and a parameter; its body is empty.
/// </summary>
public class CommunicationWithPlatform
{
    public static void CallMethod(string methodName, string methodParam)
    {
    }
}
