// Wire codec of the stand-in for the Scut-style net client (stubs/Scut/Net.cs) and of the game server
// stand-in (stubs/GameServer), which links this file. It knows no game types.
//
// Wire format (our own, not Scut's): little-endian; every value is one tag byte followed by its payload.
//   'i' int32 (4 bytes)      'b' byte (1)        'w' ushort (2)      'l' int64 (8)
//   'f' float32 (4)          'd' double (8)      's' string: int32 byte count, then UTF-8 bytes (null is "")
//   'L' int64 list: int32 count, then count int64s
//   'r' record: int32 byte count of the record's content, then the values inside it
// Request  (HTTP POST body to the url of NetWriter.SetUrl): 'i' action id, then for each written
//          parameter, in write order, its key as an 's' value followed by the value.
// Reply    (HTTP 200 body): the fields in the order the server writes them, which is the order the
//          action's DecodePackage reads them; lists are an 'i' count followed by one 'r' record per entry.
// A read of another type than the next tag throws InvalidDataException, so a layout mismatch shows at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Scut
{
    internal sealed class WireWriter
    {
        readonly MemoryStream mStream = new MemoryStream();
        readonly BinaryWriter mWriter;
        readonly Stack<long> mRecords = new Stack<long>();

        public WireWriter() { mWriter = new BinaryWriter(mStream, Encoding.UTF8); }

        public void WriteInt32(int v) { mWriter.Write((byte)'i'); mWriter.Write(v); }
        public void WriteByte(byte v) { mWriter.Write((byte)'b'); mWriter.Write(v); }
        public void WriteWord(ushort v) { mWriter.Write((byte)'w'); mWriter.Write(v); }
        public void WriteInt64(long v) { mWriter.Write((byte)'l'); mWriter.Write(v); }
        public void WriteFloat(float v) { mWriter.Write((byte)'f'); mWriter.Write(v); }
        public void WriteDouble(double v) { mWriter.Write((byte)'d'); mWriter.Write(v); }
        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v ?? string.Empty);
            mWriter.Write((byte)'s');
            mWriter.Write(bytes.Length);
            mWriter.Write(bytes);
        }
        public void WriteInt64List(IList<long> v)
        {
            mWriter.Write((byte)'L');
            mWriter.Write(v == null ? 0 : v.Count);
            if (v != null) foreach (long x in v) mWriter.Write(x);
        }
        public void RecordBegin()
        {
            mWriter.Write((byte)'r');
            mRecords.Push(mStream.Position);
            mWriter.Write(0);
        }
        public void RecordEnd()
        {
            long start = mRecords.Pop();
            long end = mStream.Position;
            mStream.Position = start;
            mWriter.Write((int)(end - start - 4));
            mStream.Position = end;
        }
        public byte[] ToArray() { mWriter.Flush(); return mStream.ToArray(); }
    }

    internal sealed class WireReader
    {
        readonly MemoryStream mStream;
        readonly BinaryReader mReader;
        readonly Stack<long> mRecordEnds = new Stack<long>();

        public WireReader(byte[] data)
        {
            mStream = new MemoryStream(data, false);
            mReader = new BinaryReader(mStream, Encoding.UTF8);
        }

        public bool AtEnd { get { return mStream.Position >= mStream.Length; } }

        void Expect(char tag)
        {
            long at = mStream.Position;
            if (AtEnd) throw new InvalidDataException("Expected '" + tag + "' at offset " + at + ", found the end of the data");
            char found = (char)mReader.ReadByte();
            if (found != tag) throw new InvalidDataException("Expected '" + tag + "' at offset " + at + ", found '" + found + "'");
        }

        public int ReadInt32() { Expect('i'); return mReader.ReadInt32(); }
        public byte ReadByte() { Expect('b'); return mReader.ReadByte(); }
        public ushort ReadWord() { Expect('w'); return mReader.ReadUInt16(); }
        public long ReadInt64() { Expect('l'); return mReader.ReadInt64(); }
        public float ReadFloat() { Expect('f'); return mReader.ReadSingle(); }
        public double ReadDouble() { Expect('d'); return mReader.ReadDouble(); }
        public string ReadString() { Expect('s'); return Encoding.UTF8.GetString(mReader.ReadBytes(mReader.ReadInt32())); }
        public List<long> ReadInt64List()
        {
            Expect('L');
            int count = mReader.ReadInt32();
            var list = new List<long>(count);
            for (int i = 0; i < count; i++) list.Add(mReader.ReadInt64());
            return list;
        }
        public void RecordBegin()
        {
            Expect('r');
            int length = mReader.ReadInt32();
            mRecordEnds.Push(mStream.Position + length);
        }
        /// <summary>Skips what the record holds beyond the fields read.</summary>
        public void RecordEnd() { mStream.Position = mRecordEnds.Pop(); }

        /// <summary>The next value of any type but a record (request parameters).</summary>
        public object ReadValue()
        {
            char tag = (char)mStream.ReadByte();
            mStream.Position--;
            switch (tag)
            {
                case 'i': return ReadInt32();
                case 'b': return ReadByte();
                case 'w': return ReadWord();
                case 'l': return ReadInt64();
                case 'f': return ReadFloat();
                case 'd': return ReadDouble();
                case 's': return ReadString();
                case 'L': return ReadInt64List();
                default: throw new InvalidDataException("Unknown value tag at offset " + mStream.Position);
            }
        }
    }
}
