/*
 * Exception for the program's own errors; one constructor formats its message from arguments and
 * another also sets a one-byte Level.
 */
using System;

namespace dradario
{
    public class DradarioException : Exception
    {
        public DradarioException() { }
        public DradarioException(string message) : base(message) { }
        public DradarioException(string message, Exception innerException) : base(message, innerException) { }
        public DradarioException(string Format, params object[] args) : base(String.Format(Format, args)) { }
        /// <summary>
        /// Only this constructor sets Level; the others leave it at 0.
        /// </summary>
        public DradarioException(byte level, string message) : base(message) { Level = level; }

        public byte Level { get; set; }
    }
}
