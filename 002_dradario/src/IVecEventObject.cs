using System;

namespace dradario
{
    /// <summary>
    /// interface for objects that need to raise events to log communication, errors and exeptions
    /// </summary>
    public interface IVecEventObject
    {
        /// <summary>
        /// Raised with debug text and with caught exceptions.
        /// </summary>
        event EventHandler<stringEventArgs> DebugEvent;
        event EventHandler<ExceptionEventArgs> ExceptionEvent;
    }
}
