using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf.Meta;
using UnityEngine;

/// <summary>
/// Makes messages by group and message id. Every concrete IMessage of the game is a prototype, keyed
/// by its GID and MID.
/// </summary>
public class MessageFactory
{
    private static MessageFactory mInstance = new MessageFactory();
    public static MessageFactory Instance
    {
        get { return mInstance; }
    }

    private Dictionary<long, Type> mPrototypes = new Dictionary<long, Type>();

    private MessageFactory()
    {
        foreach (Type type in typeof(IMessage).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(IMessage).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
            {
                continue;
            }
            IMessage prototype = (IMessage)Activator.CreateInstance(type);
            mPrototypes[Key(prototype.GID, prototype.MID)] = type;
        }
    }

    private static long Key(int gid, int mid)
    {
        return ((long)gid << 32) | (uint)mid;
    }

    /// <summary>
    /// A new, empty message; null for unknown ids.
    /// </summary>
    public IMessage CreateMessage(int gid, int mid)
    {
        Type type;
        if (!mPrototypes.TryGetValue(Key(gid, mid), out type))
        {
            return null;
        }
        return (IMessage)Activator.CreateInstance(type);
    }

    /// <summary>
    /// The message read from its protobuf body; null for unknown ids or a body that can't be read.
    /// </summary>
    public IMessage CreateMessage(int gid, int mid, byte[] data)
    {
        Type type;
        if (!mPrototypes.TryGetValue(Key(gid, mid), out type))
        {
            return null;
        }
        try
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (IMessage)TypeModel.Create().Deserialize(stream, null, type);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("Fail to read message ({0},{1}): {2}", gid, mid, e.Message));
            return null;
        }
    }
}
