/*
 * An Exception subclass whose only constructor passes a message string to the base.
 */
using System;

namespace Wup.Jce
{
    public class JceEncodeException : Exception
    {
        public JceEncodeException(string str)
            : base(str)
        {
        }
    }
}
