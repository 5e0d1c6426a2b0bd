/*
 * Runs outgoing requests one at a time. New requests go into a send queue, and only when none is
 * processing is the queue head popped and started as a coroutine on the host component. Subclasses
 * implement the request coroutine. On success they call AfterRequestComplented to pop and start
 * the next queued message; on error they call ClearProcessingRequest. Because the send queue can
 * merge a message into an earlier one of the same type, a request may never run as its own
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class AsynchronousMessageSenderImp
{
    public MonoBehaviour Sender { get; set; }

    protected abstract IEnumerator RequestCoroutine(IMessage msg);

    /// <summary>
    /// The message whose coroutine is running; null means idle. Process sets it, and the completion
    /// helpers reset or advance it.
    /// </summary>
    protected IMessage mProcessingRequest = null;
    protected MessageQueue_Send mPendingSendRequests = new MessageQueue_Send();

    protected AsynchronousMessageSenderImp()
    {
    }

    public void Request(IMessage msg)
    {
        // While busy, the message only waits in the queue; AfterRequestComplented picks it up
        // later.
        if (mProcessingRequest != null)
        {
            mPendingSendRequests.Queue(msg);
            return;
        }
        // The message is queued before processing so that merging through Combin and first-in
        // order still apply. The pop returns the oldest pending message, which may not be msg
        // itself.
        mPendingSendRequests.Queue(msg);
        Process(mPendingSendRequests.PopMessage());
    }

    public void Process(IMessage msg)
    {
        if (msg == null)
        {
            Debug.LogError(" AsynchronousMessageSenderImp.Process( null ) ");
            return;
        }

        // Re-entry with the same message is allowed, because AfterRequestComplented assigns the
        // slot before it calls Process.
        if (mProcessingRequest != null && mProcessingRequest != msg)
        {
            Debug.LogError("A http request is processing, we can't process another request rightnow!");
            return;
        }
        mProcessingRequest = msg;
        Sender.StartCoroutine(RequestCoroutine(mProcessingRequest));
    }

    protected void ClearProcessingRequest(IMessage msg)
    {
        if (msg == null) return;
        if (msg != mProcessingRequest)
        {
            Debug.LogError("The completed  message is not the processing message when AsynchronousMessageSenderImp_Sequently.OnComplented");
        }

        mProcessingRequest = null;
    }

    protected void AfterRequestComplented( IMessage msg)
    {
        if (msg == null) return;
        if (msg != mProcessingRequest)
        {
            Debug.LogError("The completed  message is not the processing message when AsynchronousMessageSenderImp_Sequently.OnComplented");
        }

        // The next pending message goes into the slot before Process is called; Process accepts it
        // because it equals the slot.
        mProcessingRequest = mPendingSendRequests.PopMessage();
        if (mProcessingRequest == null) return;
        Process(mProcessingRequest);
    }

    public void ClearAllMessages()
    {
        mPendingSendRequests.Clear();
    }
}
