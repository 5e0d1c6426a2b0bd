/*
 * Receive queue that appends every message at the tail under the shared lock, with no merging, so
 * PopMessage returns messages in arrival order.
 */
using System.Collections.Generic;
public class MessageQueue_Recieve:MessageQueue
{
    public override void Queue(IMessage msg)
    {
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


}
