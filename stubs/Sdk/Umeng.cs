// Stand-in for the Umeng analytics plugin (namespace Umeng): the session calls of src/UmengManager.cs and
// the events that src/AndroidManager.cs reports. Plain: nothing leaves the machine; the session state and
// keys are held, and each event is written to the log.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Umeng
{
    public static class Analytics
    {
        private static bool sInSession;

        public static string AppKey { get; set; }
        public static string ChannelId { get; set; }

        public static void onResume(string appKey, string channelId)
        {
            AppKey = appKey;
            ChannelId = channelId;
            sInSession = true;
        }

        public static void onPause()
        {
            sInSession = false;
        }

        public static void onKillProcess()
        {
            sInSession = false;
        }

        /// <summary>Reports a custom event with its attributes (none for a plain count).</summary>
        public static void Event(string eventId, Dictionary<string, string> attributes)
        {
            StringBuilder text = new StringBuilder("Umeng event ").Append(eventId);
            if (attributes != null)
            {
                foreach (KeyValuePair<string, string> pair in attributes)
                {
                    text.Append(' ').Append(pair.Key).Append('=').Append(pair.Value);
                }
            }
            if (!sInSession)
            {
                text.Append(" (outside a session)");
            }
            Debug.Log(text.ToString());
        }
    }
}
