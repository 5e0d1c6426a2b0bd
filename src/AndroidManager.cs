using System.Collections.Generic;
using Umeng;

/// <summary>
/// Analytics hooks of the game: entering the game, the first wins of the milestone levels and paid
/// purchases, reported as Umeng events (UmengManager runs the session).
/// </summary>
public static class AndroidManager
{
    public static void EnterGameEvent()
    {
        Analytics.Event("EnterGame", null);
    }

    /// <summary>
    /// levelName reads like "Level:10".
    /// </summary>
    public static void GameOverEvent(string levelName)
    {
        Dictionary<string, string> attributes = new Dictionary<string, string>();
        attributes.Add("level", levelName);
        Analytics.Event("GameOver", attributes);
    }

    /// <summary>
    /// Message_Order passes the store product id, the source ("0"), the price and the currency code.
    /// </summary>
    public static void PurchaseEvent(string productID, string source, double amount, string currency)
    {
        Dictionary<string, string> attributes = new Dictionary<string, string>();
        attributes.Add("productID", productID);
        attributes.Add("source", source);
        attributes.Add("amount", amount.ToString(System.Globalization.CultureInfo.InvariantCulture));
        attributes.Add("currency", currency);
        Analytics.Event("Purchase", attributes);
    }
}
