/*
 * Multi-thread messaging back end held as a static instance created with the type. Init and Final
 * return true. The processing methods and QueueMessageToServer have empty bodies, so messages
 * passed to QueueMessageToServer never reach the base send queue.
 */
using UnityEngine;

public class MessageServiceImp_MultiThread : MessageServiceImp
{
    public MessageServiceImp_MultiThread()
    {
        Debug.LogWarning("MessageServiceImp_MultiThread created with communication type : ");
    }


    private static MessageServiceImp_MultiThread instance = new MessageServiceImp_MultiThread();
    public static MessageServiceImp_MultiThread Instance
    {
        get
        {
            return instance;
        }
    }

    public override bool Init()
    {
        return true;
    }

    public override bool Final()
    {
        return true;
    }

    public override void ProcessInMainThread()
    {
    }

    public override void QueueMessageToServer(IMessage msg)
    {
    }

    public override void ProcessInMessageThread()
    {
    }
}
