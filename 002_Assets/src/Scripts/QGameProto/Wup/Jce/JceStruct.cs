/*
 * Base for Jce message types. Its type codes run from 0 to 13, so each fits the four type bits of
 * a field head.
 */
using System;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// 所有 Jce 协议结构的基类
    /// </summary>
    public abstract class JceStruct
    {
        public const byte BYTE = 0;
        public const byte SHORT = 1;
        public const byte INT = 2;
        public const byte LONG = 3;
        public const byte FLOAT = 4;
        public const byte DOUBLE = 5;
        public const byte STRING1 = 6;
        public const byte STRING4 = 7;
        public const byte MAP = 8;
        public const byte LIST = 9;
        public const byte STRUCT_BEGIN = 10;
        public const byte STRUCT_END = 11;
        public const byte ZERO_TAG = 12;
        public const byte SIMPLE_LIST = 13;

        public abstract void WriteTo(JceOutputStream _os);

        /// <summary>
        /// JceInputStream calls this right after a STRUCT_BEGIN head and then skips to STRUCT_END
        /// itself, so ReadFrom need not consume the end marker.
        /// </summary>
        public abstract void ReadFrom(JceInputStream _is);

        public virtual void Display(StringBuilder _os, int _level)
        {
        }
    }
}
