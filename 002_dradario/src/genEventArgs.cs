/*
 * Provides event arguments that hold one typed value in eventDetails; stringEventArgs narrows this
 * to text and formats it when arguments are given.
 */
using System;

namespace dradario
{
    public class genEventArgs<T> : EventArgs
    {        
        public virtual T eventDetails { get; set; }

        public genEventArgs() { }
        public genEventArgs(T obj) { eventDetails = obj; }
    }
    public class stringEventArgs : genEventArgs<string>
    {
        /// <summary>
        /// For example, ("{0} of {1}", 3, 5) stores "3 of 5".
        /// </summary>
        public stringEventArgs(string Format, params object[] args) : base(string.Format(Format, args)) { }
        public stringEventArgs(string message) : base(message) { }
    }
}
