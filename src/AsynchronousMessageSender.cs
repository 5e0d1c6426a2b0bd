/*
 * Unity component that acts as the process-wide entry point for HTTP requests and forwards them to
 * a binary request implementation. Awake stores the component in the static instance and builds
 * the implementation, giving it this component as the coroutine host. Start keeps the object alive
 * across scene loads. Requests and queue clearing are dropped silently when the implementation or
 * instance is absent.
 */
using UnityEngine;

public class AsynchronousMessageSender : MonoBehaviour
{
    private static AsynchronousMessageSenderImp mImplement;

    private static AsynchronousMessageSender instance;

    public static AsynchronousMessageSender Instance
    {
        get
        {
            return instance;
        }
    }

    private void Awake()
    {
        instance = this;
        Setupimplement();
    }
    private void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    private bool Setupimplement()
    {
        mImplement = new AsynchronousMessageSenderImp_Binary();

        // The implementation starts its request coroutines on this component, so the component
        // must stay alive while requests run.
        mImplement.Sender = this;
        return true;
    }

    private void Update()
    {
    }

    void OnDestroy()
    {
        instance = null;
        StopAllCoroutines();
    }


    /// <summary>
    /// 发送一条HTTP请求
    /// </summary>
    public void Request(IMessage msg)
    {
        if (mImplement == null) return;

        mImplement.Request(msg);
    }

    private void ClearAllMessages_imp()
    {
        if (mImplement == null) return;
        mImplement.ClearAllMessages();
    }
    /// <summary>
    /// Static entry point used by the message service; it does nothing when no sender component has
    /// woken yet.
    /// </summary>
    static public void ClearAllMessages()
    {
        if (instance == null) return;
        instance.ClearAllMessages_imp();
    }
}
