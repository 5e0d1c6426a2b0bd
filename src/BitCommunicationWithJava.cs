/*
 * Converts integers to and from big-endian (network order) byte arrays, whatever the host's byte
 * order, which matches the byte order Java streams use.
 */
using System;
using System.Text;

public class BitCommunicationWithJava
{
    public BitCommunicationWithJava()
    {
    }

    public static byte[] GetBytes(int v)
    {
        v = System.Net.IPAddress.HostToNetworkOrder(v);
        // E.g. 1 becomes the bytes 00 00 00 01 on a little-endian host.
        return BitConverter.GetBytes(v);
    }
    public static byte[] GetBytes(short v)
    {
        v = System.Net.IPAddress.HostToNetworkOrder(v);
        return BitConverter.GetBytes(v);
    }
    public static byte[] GetBytes(long v)
    {
        v = System.Net.IPAddress.HostToNetworkOrder(v);
        return BitConverter.GetBytes(v);
    }


    public static int ToInt32(byte[] v)
    {
        // Reads from offset 0, so the array needs at least 4 bytes; any extra bytes are ignored.
        int vv = BitConverter.ToInt32(v, 0);
        return System.Net.IPAddress.NetworkToHostOrder(vv);
    }
    public static long ToLong(byte[] v)
    {
        long vv = BitConverter.ToInt64(v, 0);
        return System.Net.IPAddress.NetworkToHostOrder(vv);
    }
    public static short ToInt16(byte[] v)
    {
        short vv = BitConverter.ToInt16(v, 0);
        return System.Net.IPAddress.NetworkToHostOrder(vv);
    }
}
