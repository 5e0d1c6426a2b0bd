/*
 * Thread-safe message list shared by the send and receive queues. Every access locks one private
 * object through Monitor, and subclasses decide how Queue inserts. PopMessage removes from the
 * front, so with tail insertion the queue is first-in, first-out. PopAllMessage drains everything
 * in one locked step.
 */
using System;
using System.Collections.Generic;
public abstract class MessageQueue
{
	private readonly object mSyncRoot = new object();

	/// <summary>
	/// Exposed so that subclasses lock the same object when they touch mMessageList. Monitor locks
	/// are reentrant, so a thread that already holds the lock can call these methods.
	/// </summary>
	public object SyncRoot
	{
		get
		{
			return this.mSyncRoot;
		}
	}

    protected List<IMessage> mMessageList = new List<IMessage>();
	public void Clear()
	{
		object syncRoot = this.SyncRoot;
		System.Threading.Monitor.Enter(syncRoot);
		try
		{
            mMessageList.Clear();
		}
		finally
		{
			System.Threading.Monitor.Exit(syncRoot);
		}
	}
    public int Count
    {
        get
        {
            object syncRoot = this.SyncRoot;
            System.Threading.Monitor.Enter(syncRoot);
            int count;
            try
            {
                count = this.mMessageList.Count;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
            return count;
        }
    }
    public IMessage PopMessage()
    {
        object syncRoot = this.SyncRoot;
        System.Threading.Monitor.Enter(syncRoot);
        try
        {
            // An empty queue returns null rather than throwing; callers treat null as no more
            // work.
            if (mMessageList.Count < 1)
            { return null; }
            IMessage result = mMessageList[0];
            mMessageList.RemoveAt(0);
            return result;
        }
        finally
        {
            System.Threading.Monitor.Exit(syncRoot);
        }
    }

    public List<IMessage> PopAllMessage()
    {
        List<IMessage> result = new List<IMessage>();

        object syncRoot = this.SyncRoot;
        System.Threading.Monitor.Enter(syncRoot);
        try
        {
            // Copying and clearing under one lock means no message is both returned and left in
            // the list.
            result.AddRange(mMessageList);
            mMessageList.Clear();
        }
        finally
        {
            System.Threading.Monitor.Exit(syncRoot);
        }

        return result;
    }

    protected MessageQueue()
	{
	}

    public abstract void Queue(IMessage msg);
}
