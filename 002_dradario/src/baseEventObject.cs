/*
 * Provides a base for objects that report exceptions and debug messages through events. The
 * protected overloads all funnel into the two methods that actually raise ExceptionEvent and
 * DebugEvent. Unlike Executable, an exception here is not echoed as a debug message.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace dradario
{
    [DataContract]
    public class baseEventObject: IVecEventObject
    {
        /// <summary>
        /// Fires Debug events with appropriate verbosity
        /// </summary>
        public event EventHandler<stringEventArgs> DebugEvent = delegate { };

        /// <summary>
        /// Fires whenever an exception is encountered
        /// </summary>
        public event EventHandler<ExceptionEventArgs> ExceptionEvent = delegate { };

        /// <summary>
        /// The constructor is protected, so only subclasses can create instances.
        /// </summary>
        protected baseEventObject() { }

        #region event Handlers
        protected virtual void OnExceptionEvent(object sender, Exception ex)
        {
            OnExceptionEvent(sender, new ExceptionEventArgs(ex));
        }

        protected virtual void OnExceptionEvent(object sender, ExceptionEventArgs e)
        {
            // The handler is copied to a local before the null check so it cannot vanish between
            // the check and the call.
            var handler = ExceptionEvent;
            if (handler != null) { handler(sender, e); }
        }

        protected virtual void OnDebugEvent(object sender, string Format, params object[] args)
        {
            // Formats with string.Format through stringEventArgs; more placeholders than arguments
            // throw FormatException.
            OnDebugEvent(sender, new stringEventArgs(Format, args));
        }
        protected virtual void OnDebugEvent(object sender, string msg)
        {
            OnDebugEvent(sender, new stringEventArgs(msg));
        }
        protected virtual void OnDebugEvent(object sender, stringEventArgs e)
        {
            var handler = DebugEvent;
            if (handler != null) { handler(sender, e); }
        }
        #endregion
    }
}
