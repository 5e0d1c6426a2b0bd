/*
 * Send queue that first tries to merge an incoming message into a pending one with the same GID
 * and MID through Combin. It adds the message only when no merge happens. Queue appends at the
 * tail; Queue_Head inserts at the front so the message is popped next.
 */
using System.Collections.Generic;
public class MessageQueue_Send : MessageQueue
{
    private bool CombinMessages(IMessage msg)
    {
        object syncRoot = this.SyncRoot;
        System.Threading.Monitor.Enter(syncRoot);
        try
        {
            // Only the first pending message of the same type is tried. If its Combin returns
            // false, the new message is added as its own entry.
            for (int i = 0; i < mMessageList.Count; i++)
            {
                if (mMessageList[i].IsSameType(msg.GID, msg.MID))
                {
                    return mMessageList[i].Combin(msg);
                }
            }

            return false;
        }
        finally
        {
            System.Threading.Monitor.Exit(syncRoot);
        }
    }

    public override void Queue(IMessage msg)
    {
        Queue_Tail(msg);
    }

    public void Queue_Tail(IMessage msg)
    {
        // A merged message is not stored; its content now lives only in the earlier entry.
        if (CombinMessages(msg)) return;

        object syncRoot = this.SyncRoot;
        System.Threading.Monitor.Enter(syncRoot);
        try
        {
            mMessageList.Add(msg);
        }
        finally
        {
            System.Threading.Monitor.Exit(syncRoot);
        }
    }
    public void Queue_Head(IMessage msg)
    {
        if (CombinMessages(msg)) return;

        object syncRoot = this.SyncRoot;
        System.Threading.Monitor.Enter(syncRoot);
        try
        {
            mMessageList.Insert(0, msg);
        }
        finally
        {
            System.Threading.Monitor.Exit(syncRoot);
        }
    }
}
