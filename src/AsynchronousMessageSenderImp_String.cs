/*
 * Sends a message as an HTTP GET whose query string comes from the message's SerializeData
 * hashtable, and passes the unescaped response text to a string completion handler. It has no
 * error branch. On failure the handler receives an empty string, and the next queued request is
 * still started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AsynchronousMessageSenderImp_String : AsynchronousMessageSenderImp
{
    public AsynchronousMessageSenderImp_String() :
        base()
    {
        Debug.LogWarning("AsynchronousMessageSenderImp_String has been created !");
    }
    protected override IEnumerator RequestCoroutine(IMessage msg)
    {
        string sendMessage = string.Empty;
        string errorMessage = string.Empty;
        string responseContent = string.Empty;

        // Every value in the hashtable must be a string, because MessageForm casts each one.
        MessageForm serializeForm = new MessageForm(msg.SerializeData());

        string url = msg.URL;

        // When the table has entries, the form text starts with '?', e.g. the base URL followed by
        // ?a=1&b=2.
        sendMessage = url + serializeForm.GetData();

        System.DateTime startTime = DateTimeHelper.Now;
        Debug.LogFormat("> AsynchronousMessageSenderImp.RequestCoroutine : {0} ", sendMessage);
        WWW www = new WWW(sendMessage);

        yield return www;

        errorMessage = www.error;
        // On error the response is the empty string, not null.
        responseContent = string.IsNullOrEmpty(errorMessage) ? WWW.UnEscapeURL(www.text) : string.Empty;
        www.Dispose();
        System.DateTime endTime = DateTimeHelper.Now;
        Debug.LogFormat("Const {0} second for content > \n{1}", DateTimeHelper.SubtractDateTime(startTime, endTime), responseContent);
        OnRequestStringComplented(responseContent);
        AfterRequestComplented(msg);
    }

    public HttpRequestStringCompleteHandle mStringCompleteHandler = new HttpRequestStringCompleteHandle(MessageService.Instance.OnRequestStringComplented);
    protected void OnRequestStringComplented(string msgString)
    {
        if (mStringCompleteHandler != null)
        {
            mStringCompleteHandler(msgString);
        }
    }
}
