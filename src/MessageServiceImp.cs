/// <summary>
/// Base for messaging back ends. It owns a receive queue and a send queue, and ClearAllMessages
/// empties both and then the asynchronous sender's pending requests. Subclasses supply
/// initialization, shutdown, and the main-thread and message-thread processing steps.
/// </summary>
public abstract class MessageServiceImp
{
    protected MessageQueue_Recieve mMessageQueue_Recieve = new MessageQueue_Recieve();
    protected MessageQueue_Send mMessageQueue_Send = new MessageQueue_Send();

    public MessageQueue_Recieve MessageQueue_Recieve
    {
        get
        {
            return this.mMessageQueue_Recieve;
        }
    }
    public virtual void QueueMessageToServer(IMessage msg)
    {
        mMessageQueue_Send.Queue(msg);
    }

    public void ClearAllMessages()
    {
        mMessageQueue_Recieve.Clear();
        mMessageQueue_Send.Clear();

        // The sender keeps its own pending queue apart from these two. Clearing it does not stop a
        // request that is already being processed.
        AsynchronousMessageSender.ClearAllMessages();
    }


    public abstract bool Init();
    public abstract bool Final();
    public abstract void ProcessInMainThread();
    public abstract void ProcessInMessageThread();
    protected MessageServiceImp() { }
}
