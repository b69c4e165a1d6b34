/*
 * Serializes values into Jce binary form in an in-memory buffer. Each typed Write emits a head
 * carrying tag and type, then the payload, with integers narrowed to the smallest type that holds
 * them and multi-byte values written big-endian. Write(object) dispatches on the runtime type to
 * the typed overloads and recurses for list and map elements. Structs call back into this same
 * stream through JceStruct.WriteTo, bracketed by begin and end heads. toByteArray copies out
 * whatever has been written so far.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Jce 编码: 每个字段一个头(tag 与类型), 整数按能容纳的最小类型写, 大端序
    /// </summary>
    public class JceOutputStream
    {
        private MemoryStream ms;

        public JceOutputStream()
            : this(128)
        {
        }

        public JceOutputStream(int capacity)
        {
            // A negative capacity is clamped to 0 because the MemoryStream constructor throws on
            // negative values.
            ms = new MemoryStream(Math.Max(capacity, 0));
        }

        public byte[] toByteArray()
        {
            return ms.ToArray();
        }

        private void WriteHead(byte type, int tag)
        {
            // Tags 0 to 14 share one byte with the type: the tag goes in the high nibble and the
            // type in the low one, so tag 3 with type 2 gives 0x32. A high nibble of 15 (0xF0)
            // marks that the tag follows in the next byte, which is why tag 15 itself takes the
            // two-byte form.
            if (tag < 15)
            {
                ms.WriteByte((byte)((tag << 4) | type));
            }
            else if (tag < 256)
            {
                ms.WriteByte((byte)(0xF0 | type));
                ms.WriteByte((byte)tag);
            }
            else
            {
                throw new JceEncodeException("tag is too large: " + tag);
            }
        }

        private void WriteRaw(ulong v, int size)
        {
            // Writes the low size bytes, most significant first. For example, v = 0x1234 with size
            // 2 gives 0x12 then 0x34.
            for (int i = size - 1; i >= 0; i--)
            {
                ms.WriteByte((byte)(v >> (i * 8)));
            }
        }

        public void Write(bool b, int tag)
        {
            Write((byte)(b ? 1 : 0), tag);
        }

        public void Write(byte b, int tag)
        {
            // A zero byte costs only the head: the ZERO_TAG type carries the value, and no payload
            // byte follows.
            if (b == 0)
            {
                WriteHead(JceStruct.ZERO_TAG, tag);
            }
            else
            {
                WriteHead(JceStruct.BYTE, tag);
                ms.WriteByte(b);
            }
        }

        public void Write(short n, int tag)
        {
            // A short that fits in sbyte falls through to the byte path. For example, -1 becomes
            // the single byte 0xFF and 0 becomes a bare ZERO_TAG head, while 200 is written as
            // SHORT 0x00C8.
            if (n >= sbyte.MinValue && n <= sbyte.MaxValue)
            {
                Write((byte)(sbyte)n, tag);
            }
            else
            {
                WriteHead(JceStruct.SHORT, tag);
                WriteRaw((ulong)(ushort)n, 2);
            }
        }

        public void Write(int n, int tag)
        {
            // Narrowing cascades down the overloads: a long of 5 passes through int and short and
            // ends as one BYTE payload.
            if (n >= short.MinValue && n <= short.MaxValue)
            {
                Write((short)n, tag);
            }
            else
            {
                WriteHead(JceStruct.INT, tag);
                WriteRaw((ulong)(uint)n, 4);
            }
        }

        public void Write(long n, int tag)
        {
            if (n >= int.MinValue && n <= int.MaxValue)
            {
                Write((int)n, tag);
            }
            else
            {
                WriteHead(JceStruct.LONG, tag);
                WriteRaw((ulong)n, 8);
            }
        }

        public void Write(float n, int tag)
        {
            WriteHead(JceStruct.FLOAT, tag);
            // Floats and doubles are never narrowed, so 0.0f still takes a head plus 4 raw IEEE
            // bytes.
            WriteRaw((uint)BitConverter.SingleToInt32Bits(n), 4);
        }

        public void Write(double n, int tag)
        {
            WriteHead(JceStruct.DOUBLE, tag);
            WriteRaw((ulong)BitConverter.DoubleToInt64Bits(n), 8);
        }

        public void Write(string s, int tag)
        {
            // A null string is written as an empty one, which comes out as STRING1 with length
            // byte 0.
            byte[] bytes = Encoding.UTF8.GetBytes(s ?? string.Empty);
            // The length is counted in UTF-8 bytes, not chars. Anything over 255 bytes switches to
            // a 4-byte length.
            if (bytes.Length > 255)
            {
                WriteHead(JceStruct.STRING4, tag);
                WriteRaw((ulong)(uint)bytes.Length, 4);
            }
            else
            {
                WriteHead(JceStruct.STRING1, tag);
                ms.WriteByte((byte)bytes.Length);
            }
            ms.Write(bytes, 0, bytes.Length);
        }

        public void Write(byte[] bytes, int tag)
        {
            if (bytes == null)
            {
                return;
            }
            // A byte array becomes a SIMPLE_LIST: the outer head, an inner BYTE head with tag 0,
            // the length written as an int with tag 0 (and so narrowed), then the raw bytes. A
            // null array writes nothing at all, leaving the field absent.
            WriteHead(JceStruct.SIMPLE_LIST, tag);
            WriteHead(JceStruct.BYTE, 0);
            Write(bytes.Length, 0);
            ms.Write(bytes, 0, bytes.Length);
        }

        public void Write(JceStruct o, int tag)
        {
            if (o == null)
            {
                return;
            }
            // The nested fields sit between STRUCT_BEGIN and a STRUCT_END head that always uses
            // tag 0.
            WriteHead(JceStruct.STRUCT_BEGIN, tag);
            o.WriteTo(this);
            WriteHead(JceStruct.STRUCT_END, 0);
        }

        /// <summary>
        /// 按运行时类型写: 基本类型, 字符串, byte 列表, 列表, 字典, 结构; null 不写
        /// </summary>
        public void Write(object o, int tag)
        {
            switch (o)
            {
                case null: return;
                case bool b: Write(b, tag); return;
                case byte b: Write(b, tag); return;
                // The sbyte is reinterpreted as a byte, so -1 goes out as 0xFF. ushort widens to
                // int and uint widens to long, so large unsigned values take the next larger wire
                // type.
                case sbyte b: Write((byte)b, tag); return;
                case short n: Write(n, tag); return;
                case ushort n: Write((int)n, tag); return;
                case int n: Write(n, tag); return;
                case uint n: Write((long)n, tag); return;
                case long n: Write(n, tag); return;
                case float n: Write(n, tag); return;
                case double n: Write(n, tag); return;
                case string s: Write(s, tag); return;
                case byte[] bytes: Write(bytes, tag); return;
                // This case must stay ahead of IList: List<byte>, like byte[], is also an IList
                // and would otherwise be encoded as a LIST of separate byte fields.
                case System.Collections.Generic.List<byte> list: Write(list.ToArray(), tag); return;
                case JceStruct st: Write(st, tag); return;
                // The map head is followed by the count, then each key with tag 0 and each value
                // with tag 1. On a null key or value the exception leaves the bytes already
                // written in the stream.
                case IDictionary map:
                    WriteHead(JceStruct.MAP, tag);
                    Write(map.Count, 0);
                    foreach (DictionaryEntry e in map)
                    {
                        if (e.Key == null || e.Value == null) throw new JceEncodeException("write object error: null map entry");
                        Write(e.Key, 0);
                        Write(e.Value, 1);
                    }
                    return;
                case IList list:
                    // Every list element is written with tag 0, after the count.
                    WriteHead(JceStruct.LIST, tag);
                    Write(list.Count, 0);
                    foreach (object e in list)
                    {
                        if (e == null) throw new JceEncodeException("write object error: null list element");
                        Write(e, 0);
                    }
                    return;
                default:
                    // Any type not matched above, such as char, ulong or decimal, throws.
                    throw new JceEncodeException("write object error: unsupport type " + o.GetType());
            }
        }
    }
}
