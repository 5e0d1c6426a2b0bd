/// <summary>
/// An empty class with no fields or methods, so it holds no state and does nothing.
/// </summary>
public class GameObjectAsyncHelper
{
}
