/*
 * Provides two event-argument types: one carries a text message, and one carries an Exception in
 * eventDetails.
 */
using System;

namespace dradario
{
    public class DRADARIO_ExceptionEventArgs : stringEventArgs
    {
        public DRADARIO_ExceptionEventArgs(string message) : base(message) { }
    }
    public class ExceptionEventArgs : genEventArgs<Exception>
    {
        public ExceptionEventArgs(Exception ex) : base(ex) { }
    }
}
