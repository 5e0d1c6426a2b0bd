/*
 * Base type for network messages, identified by a group and message ID pair. It has two abstract
 * variants: requests, which are sent and may fail, and responses, which only come back from the
 * server. Serialize turns a message into a framed packet: protobuf-net serializes the object, then
 * a header carrying the session ID, body length, GID and MID is placed in front of it. The send
 * queue uses IsSameType and Combin to merge pending messages of the same kind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ProtoBuf.Meta;
using UnityEngine;
using System.Collections;

public abstract class IMessage
{
    public abstract int GID { get; }
    public abstract int MID { get; }
    protected abstract int URLID { get; }
    public string URL
    {
        get
        {
            // The URL is looked up from URLID on each access, not cached.
            return MessageURLManager.GetURL(URLID);
        }
    }
    public bool IsSameType(int groupID, int msgID)
    {
        if (this.GID != groupID) return false;
        if (this.MID != msgID) return false;
        return true;
    }

    public abstract void OnRequestError(string errorInfo);
    public abstract bool HandleMessage();
    public virtual Hashtable SerializeData()
    {
        return null;
    }
    public abstract bool DeserializeData(Hashtable msg);

    public byte[] Serialize()
    {
        // A new RuntimeTypeModel is created on every call.
        RuntimeTypeModel model = TypeModel.Create();

        byte[] result = null;
        // 将消息序列化到流之中
        using (System.IO.MemoryStream writer = new System.IO.MemoryStream())
        {
            model.Serialize(writer, this);
            // Rewinds the stream so that Read copies it from the start.
            writer.Position = 0;
            int length = (int)writer.Length;
            result = new byte[length];
            writer.Read(result, 0, length);
        }

        // 计算包体长度，需要加上GID和MID各4字节
        int packageBodyLength = result.Length + 8;
        if (8 > packageBodyLength)
        {
            Debug.LogErrorFormat("SerializeData is NULL ,please check it GID :{0} ,SID {1}", this.GID, this.MID);
        }

        // Packet layout, with each int written as 4 bytes in host byte order by BitConverter: the
        // session ID byte length, the session ID in UTF-8, the body length (protobuf bytes plus
        // 8), GID, MID, then the protobuf bytes. E.g. a 3-byte session ID and a 10-byte body give
        // a body length of 18 and a packet of 4+3+4+4+4+10 = 29 bytes.
        List<byte> writeBuffer = new List<byte>();

        //添加一个包头
        byte[] mySessionId = Encoding.UTF8.GetBytes(PlayerDataManager.Instance.mSessionID);

        int sessionIdLength = mySessionId.Length;
        writeBuffer.AddRange(BitConverter.GetBytes(sessionIdLength));
        writeBuffer.AddRange(mySessionId);
        //写入包体长度
        writeBuffer.AddRange(BitConverter.GetBytes(packageBodyLength));
        writeBuffer.AddRange(BitConverter.GetBytes(GID));

        writeBuffer.AddRange(BitConverter.GetBytes(MID));

        writeBuffer.AddRange(result);

        return writeBuffer.ToArray();
    }

    public abstract bool Combin(IMessage table);
}

/// <summary>
/// // 代表着 不必等待服务器响应的HTTP请求
/// </summary>
public abstract class IMessageRequest : IMessage
{
    public override void OnRequestError(string errorInfo)
    {
        // Errors that equal the timeout text or contain these connection substrings show a dialog
        // with GlobalUIManager.QuitLogin as its callback. Any other error only shows the localized
        // text.
        if (errorInfo.Equals(MessageConfig.TimeOutErrorMessage)
            || errorInfo.IndexOf("java.net.") >= 0
            || errorInfo.IndexOf("Failed to connect to") >= 0)
        {
            UIMessage.ShowDialog(LocalizationHelper.GetValue(errorInfo), GlobalUIManager.QuitLogin);
        }
        else
        {
            UIMessage.ShowDialog(LocalizationHelper.GetValue(errorInfo));
        }
    }

    /// <summary>
    /// Requests have nothing to deserialize, so this always reports false.
    /// </summary>
    public override bool DeserializeData(Hashtable data)
    {
        return false;
    }

    public override bool HandleMessage()
    {
        Debug.LogError("Request Message doesnt Need HandleMessage");
        return false;
    }

    protected IMessageRequest()
        : base()
    {
    }
}

/// <summary>
/// // 代表着 必须等待服务器响应的HTTP请求
/// </summary>
public abstract class IMessageResponse : IMessage
{
    public override void OnRequestError(string errorInfo)
    {
        Debug.LogError("Response Message doesnt Need OnRequestError");
    }

    /// <summary>
    /// Responses are never sent, so they have no URL of their own; reading URL logs an error and
    /// looks up ID 0.
    /// </summary>
    protected override int URLID
    {
        get
        {
            Debug.LogError("Response Message doesnt Need URLID");
            return 0;
        }
    }

    public override bool Combin(IMessage table)
    {
        Debug.LogError("Response Message doesnt Need Combin");
        return false;
    }

    public override bool DeserializeData(Hashtable data)
    {
        return false;
    }

    protected IMessageResponse()
        : base()
    {
    }
}
