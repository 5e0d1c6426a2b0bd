/*
 * Singleton front end for messaging. It delegates initialization, shutdown and main-thread
 * processing to the single-thread implementation and exposes that implementation's receive queue.
 * It is also the default target of the sender callbacks: binary or string response content is
 * handed to MessageTranslate.TranslateMessageList.
 */
using UnityEngine;

public class MessageService
{
    public const bool OUTPUT_COMMUNICATION_CONTENT = true;
    public const string TIMEOUT_MESSAGE_STRING = "";

    /// <summary>
    /// Created when the type is first used. The sender implementations bind their default response
    /// handlers to this instance's methods.
    /// </summary>
    private static MessageService __instance = new MessageService();
    public static MessageService Instance
    {
        get
        {
            return __instance;
        }
    } 

    private MessageServiceImp Implement
    {
        get {
            // Looked up on every access rather than stored in a field.
            return MessageServiceImp_SingleThread.Instance;
        }
    }

    public MessageService()
    {
        Debug.Log("MessageService::MessageService()");
    }

    public MessageQueue_Recieve RecievedMessageQueue
    {
        get {
            MessageServiceImp mImplement = Implement;
            if (mImplement == null)
                return null;
            return mImplement.MessageQueue_Recieve;
        }
    }


    public bool Init()
    {
        if (!Implement.Init()) return false;

        return true;
    }

    public void SendMessage(IMessage msg)
    {
    }

    public bool Final()
    {
        if (!Implement.Final())
            return false;

        return true;
    }

    public void ProcessInMainThread()
    {
        Implement.ProcessInMainThread();
    }


     public void OnRequestBinaryComplented(byte[] msg)
     {
         MessageTranslate.TranslateMessageList(msg);
     }
     public void OnRequestStringComplented(string msg)
     {
         MessageTranslate.TranslateMessageList(msg);
     }
}
