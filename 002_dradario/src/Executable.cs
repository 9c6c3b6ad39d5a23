/*
 * Provides a base for runnable units that report debug text, exceptions and completion through
 * events. Subclasses implement Run and DeepCopy and raise events through the protected On methods.
 * Each exception raised this way is also passed on as a debug message.
 */
using System;

namespace dradario
{
    public abstract class Executable : IExecutable
    {


        public event EventHandler<stringEventArgs> DebugEvent = delegate { };
        public event EventHandler<ExceptionEventArgs> ExceptionEvent = delegate { };
        public event EventHandler<EventArgs> Finished = delegate { };



        /// <summary>
        /// Calls the virtual init, so an override runs before the subclass constructor body has
        /// executed.
        /// </summary>
        protected Executable() { init(); }

        /// <summary>
        /// Skips init, so the supplied id is kept.
        /// </summary>
        protected Executable(Guid id) { ID = id; }


        public abstract object DeepCopy();

        #region IVecObject
        public virtual Guid ID { get; set; }
        #endregion

        public virtual int outputCode { get; protected set; }

        public abstract void Run();

        #region overridable
        public virtual void init() { ID = Guid.NewGuid(); }

        /// <summary>
        /// Copies the identity and result code from another executable, for example while building
        /// a DeepCopy.
        /// </summary>
        public virtual void init(IExecutable exec)
        {
            ID = exec.ID;
            outputCode = exec.outputCode;
        }
        #endregion

        #region eventHandlers
        protected virtual void OnDebugEvent(object sender, stringEventArgs args) { var handler = DebugEvent; if (handler != null) { handler(sender, args); } }

        protected virtual void OnExceptionEvent(object sender, Exception ex) { OnExceptionEvent(sender, new ExceptionEventArgs(ex)); }
        protected virtual void OnExceptionEvent(object sender, ExceptionEventArgs args) { 
            var handler = ExceptionEvent; if (handler != null) { handler(sender, args); }
            // Exception listeners run first; the debug text is the exception's ToString, and a
            // null eventDetails would throw here.
            OnDebugEvent(sender, new stringEventArgs(args.eventDetails.ToString()));
        }
        protected virtual void OnFinished() { OnFinished(this, new EventArgs()); }
        protected virtual void OnFinished(object sender, EventArgs args) { var handler = Finished; if (handler != null) { handler(sender, args); } }
        #endregion
    }


}
