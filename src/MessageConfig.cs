/// <summary>
/// Compile-time messaging settings: the available communication modes and payload formats, the ones
/// selected (single-thread asynchronous, binary), and the error text treated as a timeout.
/// </summary>
public class MessageConfig
{
    public enum eCommunicationMode
    {
        CM_SINGLE_THREAD_SYNCHRONOUS,
        CM_SINGLE_THREAD_ASYNCHRONOUS,
        CM_MULTIPLE_THREAD,
    }

    public enum eSendMessageType
    {
        Binary,
        String,
    }

    public const string TimeOutErrorMessage = "couldn't connect to host";

    public const MessageConfig.eCommunicationMode COMMUNICATION_MODE = eCommunicationMode.CM_SINGLE_THREAD_ASYNCHRONOUS;

    public const eSendMessageType mSendMessageType = eSendMessageType.Binary;
}
