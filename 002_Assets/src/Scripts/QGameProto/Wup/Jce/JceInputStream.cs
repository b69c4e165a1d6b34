/*
 * Decodes Jce-encoded bytes from a buffer read front to back with a single cursor. Every field
 * starts with a head byte holding a type code and a tag. A typed Read finds its tag with
 * SkipToTag, skipping lower tags, and then decodes the payload, while containers and structs
 * recurse through ReadObject. The search stops at the first higher tag and never goes back, so
 * fields must be read in ascending tag order. Lengths and element counts are themselves encoded as
 * tag-0 integer fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Jce 解码: 按 tag 找字段, 跳过不认识的字段; 必需字段缺失或数据不完整抛 JceDecodeException
    /// </summary>
    public class JceInputStream
    {
        /// <summary>
        /// The buffer starts empty, so until warp is called optional reads return their defaults
        /// and required reads throw.
        /// </summary>
        private byte[] buf = new byte[0];
        private int pos;

        public JceInputStream()
        {
        }

        public JceInputStream(byte[] bytes)
        {
            warp(bytes, 0);
        }

        /// <summary>
        /// Replaces the buffer and sets the cursor to index, treating a null array as empty. The
        /// array reference is held, not copied.
        /// </summary>
        public void warp(byte[] bytes, int index)
        {
            buf = bytes ?? new byte[0];
            pos = index;
        }

        private byte NextByte()
        {
            if (pos >= buf.Length)
            {
                throw new JceDecodeException("buffer ends early at " + pos);
            }
            return buf[pos++];
        }

        /// <summary>
        /// Reads size bytes big-endian: bytes 01 02 with size 2 give 258. Each byte goes through
        /// NextByte, so a short buffer throws.
        /// </summary>
        private ulong ReadRaw(int size)
        {
            ulong v = 0;
            for (int i = 0; i < size; i++)
            {
                v = (v << 8) | NextByte();
            }
            return v;
        }

        /// <summary>
        /// The low four bits are the type and the high four the tag, and a tag of 15 means the real
        /// tag is in the next byte. Example: 0x12 is tag 1, INT, and 0xF2 followed by 0x14 is tag
        /// 20, INT.
        /// </summary>
        private void ReadHead(out byte type, out int tag)
        {
            byte b = NextByte();
            type = (byte)(b & 0x0F);
            tag = b >> 4;
            if (tag == 15)
            {
                tag = NextByte();
            }
        }

        /// <summary>
        /// 移到 tag 字段的数据处; 遇到结构结尾、更大的 tag 或数据末尾时返回 false 且不移动
        /// </summary>
        private bool SkipToTag(int tag, out byte type)
        {
            type = 0;
            while (pos < buf.Length)
            {
                // On a miss the cursor is put back, so the same head is seen again by the next
                // read or by SkipToStructEnd.
                int start = pos;
                int t;
                ReadHead(out type, out t);
                if (type == JceStruct.STRUCT_END || t > tag)
                {
                    pos = start;
                    return false;
                }
                if (t == tag)
                {
                    return true;
                }
                // A lower tag is a field the caller does not ask for, so its payload is skipped
                // and the search goes on.
                SkipField(type);
            }
            return false;
        }

        private void SkipField(byte type)
        {
            switch (type)
            {
                case JceStruct.BYTE: pos += 1; break;
                case JceStruct.SHORT: pos += 2; break;
                case JceStruct.INT: pos += 4; break;
                case JceStruct.LONG: pos += 8; break;
                case JceStruct.FLOAT: pos += 4; break;
                case JceStruct.DOUBLE: pos += 8; break;
                // STRING1 has a one-byte unsigned length, so such strings hold 0 to 255 bytes,
                // while STRING4 has a four-byte length.
                case JceStruct.STRING1: Skip(NextByte()); break;
                case JceStruct.STRING4: Skip((int)ReadRaw(4)); break;
                case JceStruct.MAP:
                {
                    // A map holds n keys and n values, each a full field with its own head, hence
                    // 2n skips.
                    int n = ReadLength();
                    for (int i = 0; i < n * 2; i++)
                    {
                        SkipNext();
                    }
                    break;
                }
                case JceStruct.LIST:
                {
                    int n = ReadLength();
                    for (int i = 0; i < n; i++)
                    {
                        SkipNext();
                    }
                    break;
                }
                case JceStruct.SIMPLE_LIST:
                {
                    byte t;
                    int tg;
                    // A simple list carries one element head, then a length field, then that many
                    // raw bytes.
                    ReadHead(out t, out tg);
                    Skip(ReadLength());
                    break;
                }
                case JceStruct.STRUCT_BEGIN: SkipToStructEnd(); break;
                case JceStruct.STRUCT_END:
                case JceStruct.ZERO_TAG: break;
                default: throw new JceDecodeException("invalid type " + type);
            }
            if (pos > buf.Length)
            {
                throw new JceDecodeException("buffer ends early at " + pos);
            }
        }

        private void Skip(int len)
        {
            pos += len;
        }

        private void SkipNext()
        {
            byte type;
            int tag;
            ReadHead(out type, out tag);
            SkipField(type);
        }

        private void SkipToStructEnd()
        {
            while (true)
            {
                byte type;
                int tag;
                ReadHead(out type, out tag);
                if (type == JceStruct.STRUCT_END)
                {
                    return;
                }
                SkipField(type);
            }
        }

        private int ReadLength()
        {
            // A length is read as a required tag-0 integer. No tag is lower than 0, so the length
            // must be the very next head or the read throws.
            int n = (int)ReadInteger(0, true);
            if (n < 0)
            {
                throw new JceDecodeException("size invalid: " + n);
            }
            return n;
        }

        private static JceDecodeException Missing(int tag)
        {
            return new JceDecodeException("require field not exist, tag: " + tag);
        }

        /// <summary>
        /// Every integer width decodes into a sign-extended long, so a value may be stored narrower
        /// than the field it is read into. A BYTE of 0xFF gives -1, which Read(byte) casts back to
        /// 255. ZERO_TAG carries no bytes and means 0. A missing optional field returns
        /// defaultValue and leaves the cursor where it was.
        /// </summary>
        private long ReadInteger(int tag, bool isRequire, long defaultValue = 0)
        {
            byte type;
            if (!SkipToTag(tag, out type))
            {
                if (isRequire)
                {
                    throw Missing(tag);
                }
                return defaultValue;
            }
            switch (type)
            {
                case JceStruct.ZERO_TAG: return 0;
                case JceStruct.BYTE: return (sbyte)NextByte();
                case JceStruct.SHORT: return (short)ReadRaw(2);
                case JceStruct.INT: return (int)ReadRaw(4);
                case JceStruct.LONG: return (long)ReadRaw(8);
                default: throw new JceDecodeException("type mismatch, tag: " + tag + ", type: " + type);
            }
        }

        public bool Read(bool b, int tag, bool isRequire)
        {
            return ReadInteger(tag, isRequire, b ? 1 : 0) != 0;
        }

        public byte Read(byte b, int tag, bool isRequire)
        {
            return (byte)ReadInteger(tag, isRequire, b);
        }

        public short Read(short n, int tag, bool isRequire)
        {
            return (short)ReadInteger(tag, isRequire, n);
        }

        public int Read(int n, int tag, bool isRequire)
        {
            return (int)ReadInteger(tag, isRequire, n);
        }

        public long Read(long n, int tag, bool isRequire)
        {
            return ReadInteger(tag, isRequire, n);
        }

        public double Read(double n, int tag, bool isRequire)
        {
            byte type;
            if (!SkipToTag(tag, out type))
            {
                if (isRequire)
                {
                    throw Missing(tag);
                }
                return n;
            }
            switch (type)
            {
                case JceStruct.ZERO_TAG: return 0;
                // A FLOAT field is rebuilt from its four bytes and widened to double, so
                // Read(float) gets it back without loss.
                case JceStruct.FLOAT: return BitConverter.Int32BitsToSingle((int)ReadRaw(4));
                case JceStruct.DOUBLE: return BitConverter.Int64BitsToDouble((long)ReadRaw(8));
                default: throw new JceDecodeException("type mismatch, tag: " + tag + ", type: " + type);
            }
        }

        public float Read(float n, int tag, bool isRequire)
        {
            return (float)Read((double)n, tag, isRequire);
        }

        public string Read(string s, int tag, bool isRequire)
        {
            byte type;
            if (!SkipToTag(tag, out type))
            {
                if (isRequire)
                {
                    throw Missing(tag);
                }
                return s;
            }
            int len;
            if (type == JceStruct.STRING1)
            {
                len = NextByte();
            }
            else if (type == JceStruct.STRING4)
            {
                len = (int)ReadRaw(4);
            }
            else
            {
                throw new JceDecodeException("type mismatch, tag: " + tag + ", type: " + type);
            }
            // A four-byte length with its top bit set becomes negative after the int cast. It is
            // rejected here, as is any length that runs past the buffer end.
            if (len < 0 || pos + len > buf.Length)
            {
                throw new JceDecodeException("buffer ends early at " + pos);
            }
            string r = Encoding.UTF8.GetString(buf, pos, len);
            pos += len;
            return r;
        }

        /// <summary>
        /// 列表、字典、结构等: 元素类型取自泛型参数, 缺省值可为 null
        /// </summary>
        public T Read<T>(T o, int tag, bool isRequire)
        {
            // When T is object, a non-null default picks the target by its runtime type. A null
            // default leaves the target as object, which ReadObject rejects with a type mismatch
            // when the field is present.
            Type t = typeof(T);
            if (t == typeof(object) && o != null)
            {
                t = o.GetType();
            }
            return (T)ReadObject(t, o, tag, isRequire);
        }

        public T Read<T>(object o, int tag, bool isRequire)
        {
            return (T)ReadObject(typeof(T), o, tag, isRequire);
        }

        /// <summary>
        /// m must be non-null, since its runtime type decides how the field is decoded. It is also
        /// returned unchanged when the optional field is missing.
        /// </summary>
        public object readMap(object m, int tag, bool isRequire)
        {
            return ReadObject(m.GetType(), m, tag, isRequire);
        }

        private object ReadObject(Type t, object o, int tag, bool isRequire)
        {
            // Primitive and string targets go to the typed Read overloads, with o unboxed as the
            // default and null meaning zero.
            if (t == typeof(bool)) return Read(o != null && (bool)o, tag, isRequire);
            if (t == typeof(byte)) return Read(o == null ? (byte)0 : (byte)o, tag, isRequire);
            if (t == typeof(short)) return Read(o == null ? (short)0 : (short)o, tag, isRequire);
            if (t == typeof(int)) return Read(o == null ? 0 : (int)o, tag, isRequire);
            if (t == typeof(long)) return Read(o == null ? 0L : (long)o, tag, isRequire);
            if (t == typeof(float)) return Read(o == null ? 0f : (float)o, tag, isRequire);
            if (t == typeof(double)) return Read(o == null ? 0d : (double)o, tag, isRequire);
            if (t == typeof(string)) return Read((string)o, tag, isRequire);

            byte type;
            if (!SkipToTag(tag, out type))
            {
                if (isRequire)
                {
                    throw Missing(tag);
                }
                return o;
            }
            if (typeof(JceStruct).IsAssignableFrom(t))
            {
                if (type != JceStruct.STRUCT_BEGIN)
                {
                    throw new JceDecodeException("type mismatch, tag: " + tag + ", type: " + type);
                }
                // The struct type needs a parameterless constructor. After ReadFrom reads the
                // fields it wants, SkipToStructEnd consumes any remaining fields and the
                // STRUCT_END head, so unknown trailing fields do not disturb the outer read.
                JceStruct st = (JceStruct)Activator.CreateInstance(t);
                st.ReadFrom(this);
                SkipToStructEnd();
                return st;
            }
            if (type == JceStruct.SIMPLE_LIST)
            {
                byte et;
                int etag;
                // The element head is read only to move past it, and the payload bytes are copied
                // as they stand.
                ReadHead(out et, out etag);
                int len = ReadLength();
                if (pos + len > buf.Length)
                {
                    throw new JceDecodeException("buffer ends early at " + pos);
                }
                byte[] bytes = new byte[len];
                Array.Copy(buf, pos, bytes, 0, len);
                pos += len;
                if (t == typeof(byte[]))
                {
                    return bytes;
                }
                if (t == typeof(List<byte>))
                {
                    return new List<byte>(bytes);
                }
                throw new JceDecodeException("type mismatch, tag: " + tag + ", type: " + type);
            }
            // Among array targets only byte[] matches here. Each element is read as a required
            // tag-0 field, since element heads carry tag 0. Elements are gathered in a List of the
            // element type and copied into an array when byte[] is wanted.
            if (type == JceStruct.LIST && (t == typeof(byte[]) || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))))
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                int n = ReadLength();
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                for (int i = 0; i < n; i++)
                {
                    list.Add(ReadObject(et, null, 0, true));
                }
                if (t.IsArray)
                {
                    Array arr = Array.CreateInstance(et, n);
                    list.CopyTo(arr, 0);
                    return arr;
                }
                return list;
            }
            if (type == JceStruct.MAP && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                Type[] kv = t.GetGenericArguments();
                int n = ReadLength();
                IDictionary map = (IDictionary)Activator.CreateInstance(t);
                for (int i = 0; i < n; i++)
                {
                    // Keys carry tag 0 and values tag 1. Assigning through the indexer lets a
                    // repeated key keep its last value instead of throwing.
                    object k = ReadObject(kv[0], null, 0, true);
                    object v = ReadObject(kv[1], null, 1, true);
                    map[k] = v;
                }
                return map;
            }
            throw new JceDecodeException("type mismatch, tag: " + tag + ", type: " + type + ", want " + t);
        }
    }
}
