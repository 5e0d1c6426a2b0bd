/*
 * Runs message traffic on the calling thread through one shared instance. Received messages are
 * drained from the receive queue and each runs its own HandleMessage, while outgoing ones go to
 * AsynchronousMessageSender. ProcessInMainThread handles received messages before draining the
 * send queue, and ProcessInMessageThread handles only received ones. QueueMessageToServer does not
 * enqueue at all but sends at once, so the send queue holds only what other code places in it.
 */
using System.Collections.Generic; 
using UnityEngine;
 

///////////////////////////////////////////////////////////////////////////////////
/// 
/// It's the service we can send message to and process messages dispatched from
/// remote game server.   
/// 
///////////////////////////////////////////////////////////////////////////////////////
public class MessageServiceImp_SingleThread : MessageServiceImp {

    public MessageServiceImp_SingleThread()
    {
        // Runs when the static instance below is initialized, and again for any other instance
        // made through this public constructor.
        Debug.LogWarning( "MessageServiceImp_SingleThread created with communication type : " );
    }

    #region Singleton

    /// <summary>
    /// Created eagerly by the static initializer, so Instance returns the same object on every
    /// call.
    /// </summary>
    private static MessageServiceImp_SingleThread instance = new MessageServiceImp_SingleThread();

    public static MessageServiceImp_SingleThread Instance { get { return instance; } }

    #endregion


    #region IMessageService Interface implementation

    /// <summary>
    /// No setup or teardown is needed here; Init and Final report success unconditionally.
    /// </summary>
    public override bool Init() {   
        return true;
    }

    public override bool Final() { 
        return true;
    }

    public override void ProcessInMainThread() {
        // Received messages are handled first, so within one call their handlers run before
        // anything already waiting in the send queue goes out.
        ProcessRecievedMessageQueue();

        ProcessSendMessageQueue();
    }

    /// <summary>
    /// Bypasses mMessageQueue_Send and sends on the caller's thread right away.
    /// </summary>
    public override void QueueMessageToServer( IMessage msg ) {
        SendMessagesToServer( msg );
    }

    #endregion

    #region MessageServiceImp interface implementation

    public override void ProcessInMessageThread() {
        ProcessRecievedMessageQueue();

        //sendMessageQueue goes to Main thread
    }

    #endregion

    #region implementation methods


    /// <summary>
    /// Sends every message PopAllMessage returns, in list order.
    /// </summary>
    private void ProcessSendMessageQueue() {
        List<IMessage> msglist = mMessageQueue_Send.PopAllMessage();

        foreach( IMessage msg in msglist ) {
            SendMessagesToServer( msg );
        }
    }

    private void ProcessRecievedMessageQueue() {
        List<IMessage> msglist = mMessageQueue_Recieve.PopAllMessage();

        foreach( IMessage msg in msglist ) {
            DispatchRecievedMessage( msg );
        }
    }

    ///////////////////////////////////////////////////////////// 
    ////    Implementation detail for interface
    ///////////////////////////////////////////////////////////// 
    private void SendMessagesToServer( IMessage msg ) {
        GameObject gameAppsObj = GameObject.FindGameObjectWithTag("GameApplication");
        if ( null == gameAppsObj ) {
            Debug.LogWarning( "Fail to get Game Application GameObject " );
        }

        AsynchronousMessageSender o = AsynchronousMessageSender.Instance;
        // When the sender singleton is missing, the message is dropped after an error log and the
        // byte counter is not updated.
        if ( null == o ) {
            Debug.LogError( "MessageService.Instance().AsynchronousMessageSender has not been set up yet" );
            return;
        }
        // The byte count added after this request comes from a separate Serialize call on msg.
        o.Request( msg );

        ///////////////////////////////////////////////////////////
        // Performance Statistics
        ///////////////////////////////////////////////////////////
        PerformaceStatistic.Instance.mBytesSent += msg.Serialize().Length;
    }

    /// <summary>
    /// Handling is delegated entirely to the message's own HandleMessage.
    /// </summary>
    private void DispatchRecievedMessage( IMessage msg ) {
        msg.HandleMessage();
    }

    #endregion


}
