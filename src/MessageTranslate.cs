/*
 * Turns batches of server messages into IMessage objects and runs each one's HandleMessage as soon
 * as it is built. One overload takes a JSON array of objects that carry GID and MID keys; the
 * other takes a byte buffer of back-to-back frames. Both paths hand the (gid, mid) pair to
 * MessageFactory to create the message. In the JSON path a message that cannot be created or
 * parsed is logged and skipped. In the binary path a malformed frame stops the batch, and frames
 * already handled stay handled.
 */
using Message;
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using System.Linq;

public class MessageTranslate {
    /// <summary>
    /// Every member is static; an instance carries no state.
    /// </summary>
    public MessageTranslate() {}

    private static IMessage ParseMessageFromJsonTable(Hashtable tblMessage) {
        // Both keys must be present: a missing key gives null from the Hashtable and the ToString
        // call throws. A non-numeric value becomes the fallback -1, which is passed to the factory
        // as is.
        int gid = StringHelper.StringToInt( tblMessage["GID"].ToString(), -1 );
        int mid = StringHelper.StringToInt( tblMessage["MID"].ToString(), -1 );
        
        IMessage msg = MessageFactory.Instance.CreateMessage(gid,mid);
        if ( null == msg ) {
            Debug.LogError( "Fail to create message from prototpye by id: (" + gid + "," + mid + ")");
            return null;
        }
        
        // Creation and filling are separate steps here: DeserializeData reads the fields from the
        // same table, and a false return drops the message.
        if ( false == msg.DeserializeData(tblMessage)) {
            Debug.LogError( string.Format("Fail to parse message: {0} \nfrom string: {1}", msg.ToString(), MiniJsonExtensions.toJson(tblMessage)));
            return null;
        }
        
        return msg;
    }

    public static void TranslateMessageList( string strMessageList ) {
        // A null input skips Trim and is handed to the parser unchanged.
        if (strMessageList != null) {
            strMessageList = strMessageList.Trim ();
        }
        ArrayList arrayMessageTable = MiniJsonExtensions.arrayListFromJson(strMessageList);

        if (arrayMessageTable == null) {
            Debug.LogError("=> Fail to parse message queue from JSON string:" + strMessageList);
            return;
        }

        // The foreach casts each element to Hashtable, so a top-level entry that is not a JSON
        // object throws; entries that fail to parse are skipped while the rest are still handled
        // in order.
        foreach( Hashtable item in arrayMessageTable)
        {
            IMessage msg = ParseMessageFromJsonTable(item);
            if (msg == null) {
                continue;
            }
            
            msg.HandleMessage();
        }
    }

    public static void TranslateMessageList( byte[] messageListByte ) {
        
        // Frame layout is a 4-byte length, a 4-byte gid, a 4-byte mid, then length minus 8 payload
        // bytes, so the length counts gid, mid and payload but not itself; for example, length 20
        // gives a 12-byte payload and a 24-byte frame. A null buffer makes the MemoryStream
        // constructor throw.
        using (MemoryStream ms = new MemoryStream(messageListByte)) {
            
            // curIndex tracks the stream position by hand, advancing by exactly what each Read
            // consumes, which holds because the checks ensure enough bytes remain.
            int curIndex = 0;
            while(curIndex < (int)ms.Length) {
                // All 12 header bytes must be available before any is read; a shorter tail ends
                // the whole batch.
                if ((int)ms.Length - curIndex < 12) {
                    Debug.LogError("=> Fail to parse message queue: incomplete frame header at offset " + curIndex);
                    return;
                }
                byte[] arraySectionLength = new byte[4];
                ms.Read(arraySectionLength, 0, 4);
                int messageLength = BitCommunicationWithJava.ToInt32(arraySectionLength);
                curIndex += 4;
                
                byte[] arrayGid = new byte[4];
                ms.Read(arrayGid, 0, 4);
                int gid = BitCommunicationWithJava.ToInt32(arrayGid);
                curIndex += 4;
                
                byte[] arratMid = new byte[4];
                ms.Read(arratMid, 0, 4);
                int mid = BitCommunicationWithJava.ToInt32(arratMid);
                curIndex += 4;
                
                // messageLength < 8 is tested first, so the subtraction only runs on lengths of 8
                // or more and cannot overflow; a length of exactly 8 passes and yields an empty
                // payload.
                if (messageLength < 8 || messageLength - 8 > (int)ms.Length - curIndex) {
                    Debug.LogErrorFormat("=> Fail to parse message queue: invalid frame length {0} for gid : {1} , mid : {2}", messageLength, gid, mid);
                    return;
                }
                
                byte[] dataByte = new byte[messageLength - 8];
                ms.Read(dataByte, 0, messageLength - 8);
                curIndex += messageLength - 8;
                
                // Each frame is handled before the next is read, so a bad frame later in the
                // buffer does not undo earlier ones.
                DeserializeData(gid, mid, dataByte);
            }
        }
    }
    public static void DeserializeData(int gid, int mid, byte[] data) {
        // The factory builds the message from the payload bytes; a null result is logged and
        // nothing is handled for that frame.
        IMessage msg = MessageFactory.Instance.CreateMessage(gid, mid, data);
        if (msg != null) {
            msg.HandleMessage ();
        } else {
            UnityEngine.Debug.LogErrorFormat(" DeserializeData Error gid : {0} , mid : {1}", gid , mid);
        }
    }
}
