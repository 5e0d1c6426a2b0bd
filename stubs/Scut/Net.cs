// Stand-in for the Scut-style HTTP net client the game sends its actions with: Net, NetWriter,
// NetReader, GameAction, ActionParam, ActionResult, HttpPackage, SocketPackage. Real HTTP POST to the
// url that NetWriter.SetUrl gets, in our own wire format (described at the top of Wire.cs):
//   request = 'i' action id, then key/value pairs in write order; reply = the fields in DecodePackage's order.
// Net.Send writes the parameters at once, posts in the background, and decodes the reply (DecodePackage)
// and handles it (HandleMessage) on the main thread through UnityEngine.Engine.Post, that is at the start
// of the next frame after the reply came. A refused connection, a time-out or a bad reply calls
// NetErrorCallback, also on the main thread.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Scut;

/// <summary>One request to the game server: writes its parameters, then decodes and handles the reply.</summary>
public class GameAction
{
    private readonly ActionType mActionType;
    public int mResultCode;

    public GameAction(ActionType actionType)
    {
        mActionType = actionType;
    }

    internal int ActionId
    {
        get { return (int)mActionType; }
    }

    protected virtual void SendParameter(NetWriter writer, ActionParam actionParam)
    {
    }

    protected virtual void DecodePackage(NetReader reader)
    {
    }

    public virtual ActionResult GetResponseData()
    {
        return null;
    }

    public virtual void HandleMessage(ActionResult result)
    {
    }

    internal byte[] Encode()
    {
        NetWriter writer = new NetWriter(ActionId);
        SendParameter(writer, new ActionParam());
        return writer.ToArray();
    }

    internal void Decode(byte[] reply)
    {
        DecodePackage(new NetReader(reply));
    }
}

/// <summary>Parameters handed to SendParameter besides the writer; the game sets none.</summary>
public class ActionParam
{
}

/// <summary>The decoded reply of an action, as one value of the action's own result type.</summary>
public class ActionResult
{
    private object mValue;

    public void SetValue<T>(T value)
    {
        mValue = value;
    }

    public T GetValue<T>()
    {
        return (T)mValue;
    }
}

/// <summary>Named by IHttpCallback in src/Def_Game.cs; the game reads nothing from it.</summary>
public class HttpPackage
{
}

/// <summary>Named by NetPushCallback in src/Def_Game.cs; there is no socket push here.</summary>
public class SocketPackage
{
}

/// <summary>Writes an action's parameters as key/value pairs.</summary>
public class NetWriter
{
    private static string sUrl = string.Empty;
    private readonly WireWriter mWire = new WireWriter();

    internal NetWriter(int actionId)
    {
        mWire.WriteInt32(actionId);
    }

    /// <summary>The game server's url; every later Send posts to it.</summary>
    public static void SetUrl(string url)
    {
        sUrl = url ?? string.Empty;
    }

    internal static string Url
    {
        get { return sUrl; }
    }

    public void writeInt32(string key, int value) { mWire.WriteString(key); mWire.WriteInt32(value); }
    public void writeString(string key, string value) { mWire.WriteString(key); mWire.WriteString(value); }
    public void writeWord(string key, ushort value) { mWire.WriteString(key); mWire.WriteWord(value); }
    public void writeLong(string key, long value) { mWire.WriteString(key); mWire.WriteInt64(value); }
    public void writeFloat(string key, float value) { mWire.WriteString(key); mWire.WriteFloat(value); }
    public void writeInt64List(string key, List<long> value) { mWire.WriteString(key); mWire.WriteInt64List(value); }

    internal byte[] ToArray()
    {
        return mWire.ToArray();
    }
}

/// <summary>Reads the reply's fields in order.</summary>
public class NetReader
{
    private readonly WireReader mWire;

    internal NetReader(byte[] reply)
    {
        mWire = new WireReader(reply);
    }

    public int getInt() { return mWire.ReadInt32(); }
    public byte getByte() { return mWire.ReadByte(); }
    public long getLong() { return mWire.ReadInt64(); }
    public double getDouble() { return mWire.ReadDouble(); }
    public string readString() { return mWire.ReadString(); }
    public void recordBegin() { mWire.RecordBegin(); }
    public void recordEnd() { mWire.RecordEnd(); }
}

/// <summary>Sends actions to the game server over HTTP.</summary>
public class Net
{
    public enum eNetError
    {
        eTimeOut,
        eConnectFailed,
        /// <summary>The server answered with an HTTP error or a reply the action could not decode.</summary>
        eBadReply,
    }

    public delegate void NetError(eNetError nType, int actionId, string msg);

    private const int TIME_OUT_SECONDS = 10;
    private static readonly HttpClient sClient = new HttpClient { Timeout = TimeSpan.FromSeconds(TIME_OUT_SECONDS) };
    private static readonly Net sInstance = new Net();

    public static Net Instance
    {
        get { return sInstance; }
    }

    public NetError NetErrorCallback;

    public void Send(GameAction action)
    {
        byte[] body = action.Encode();
        _ = Post(action, NetWriter.Url, body, UnityEngine.Engine.Epoch);
    }

    /// <summary>A reply or error that comes after the engine's Reset (a fresh start) is dropped.</summary>
    private async Task Post(GameAction action, string url, byte[] body, int epoch)
    {
        byte[] reply;
        try
        {
            using (ByteArrayContent content = new ByteArrayContent(body))
            using (HttpResponseMessage response = await sClient.PostAsync(url, content).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    Error(eNetError.eBadReply, action, epoch, "HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase);
                    return;
                }
                reply = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }
        catch (TaskCanceledException)
        {
            Error(eNetError.eTimeOut, action, epoch, "No reply from " + url + " in " + TIME_OUT_SECONDS + " s");
            return;
        }
        catch (Exception e)
        {
            Error(eNetError.eConnectFailed, action, epoch, e.Message);
            return;
        }

        UnityEngine.Engine.Post(delegate ()
        {
            try
            {
                action.Decode(reply);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("Bad reply to action " + action.ActionId + ": " + e.Message);
                ReportError(eNetError.eBadReply, action.ActionId, e.Message);
                return;
            }
            action.HandleMessage(action.GetResponseData());
        }, epoch);
    }

    private void Error(eNetError type, GameAction action, int epoch, string msg)
    {
        UnityEngine.Engine.Post(delegate () { ReportError(type, action.ActionId, msg); }, epoch);
    }

    private void ReportError(eNetError type, int actionId, string msg)
    {
        if (NetErrorCallback != null)
        {
            NetErrorCallback(type, actionId, msg);
        }
    }
}
