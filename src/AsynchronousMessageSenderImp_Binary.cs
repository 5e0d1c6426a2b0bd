/*
 * Sends a message as a binary HTTP POST built by IMessage.Serialize, waits for the response in a
 * coroutine, and routes the result. On success the raw response bytes go to the completion
 * handler, which by default is MessageService's binary callback, and then the next queued request
 * is started. On failure the message gets OnRequestError and the processing slot is cleared. The
 * elapsed time is logged for each request, along with the response length or the error text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AsynchronousMessageSenderImp_Binary : AsynchronousMessageSenderImp
{
    public AsynchronousMessageSenderImp_Binary() :
        base()
    {
        Debug.LogWarning("AsynchronousMessageSenderImp_Binary has been created !");
    }
    protected override IEnumerator RequestCoroutine(IMessage msg)
    {
        if (msg == null)
        {
            Debug.LogError("Message is NULL");
            yield break;
        }


        string errorMessage = string.Empty;
        System.DateTime startTime = DateTimeHelper.Now;
        string url = msg.URL;
        Debug.LogFormat("> AsynchronousMessageSenderImp.RequestCoroutine : {0} , class  : {1} ", url, msg.GetType().FullName);
        // Passing a body makes WWW issue a POST rather than a GET.
        WWW www = new WWW(url, msg.Serialize());


        yield return www;

        // The wait panel is hidden on both success and failure, before the outcome is examined.
        UIMessage.HideWaitPanel();

        errorMessage = www.error;
        bool error = !string.IsNullOrEmpty(errorMessage);
        // The bytes are read only when there is no error, and before Dispose releases the request.
        byte[] responseContent = !error ? www.bytes : null;
        www.Dispose();
        System.DateTime endTime = DateTimeHelper.Now;
        if (error)
        {
            Debug.LogFormat(" {0} Const {1} second for content ,ErrorMessage : {2}>  ", endTime, DateTimeHelper.SubtractDateTime(startTime, endTime), errorMessage);
        }
        else
        {
            Debug.LogFormat("{0}  Const {1} second for content ,length : {2}>  ", endTime, DateTimeHelper.SubtractDateTime(startTime, endTime), responseContent.Length);
        }


        if (error)
        {
            if (msg != null)
            {
                msg.OnRequestError(errorMessage);
            }
            ClearProcessingRequest(msg);
        }
        else
        {
            OnRequestBinaryComplented(responseContent);
            AfterRequestComplented(msg);
        }
    }

    /// <summary>
    /// Bound at construction to the service singleton's method. Reassigning it changes where
    /// responses go, and setting it to null drops them.
    /// </summary>
    public HttpRequestBinaryCompleteHandle mBinaryCompleteHandler = new HttpRequestBinaryCompleteHandle(MessageService.Instance.OnRequestBinaryComplented);
    protected void OnRequestBinaryComplented(byte[] msgString)
    {
        if (mBinaryCompleteHandler != null)
        {
            mBinaryCompleteHandler(msgString);
        }
    }

}
