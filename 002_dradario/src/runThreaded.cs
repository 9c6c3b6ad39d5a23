namespace dradario {
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Principal;
    using System.Threading;

    /// <summary>
    /// This class executes a IRunThreaded class in a thread, and notifies the caller
    /// that the task is finished via a ManualResetEvent.
    /// </summary>
    public class runThreaded : Executable, IRunThreaded, IExecutable, IVecEventObject {
        #region private variables

        /// <summary>
        /// Optional. It is set by the constructor or Run(object) and signalled only after Finished
        /// listeners have been notified.
        /// </summary>
        private EventWaitHandle _waitHandler = null;

        #endregion private variables

        #region public properties

        /// <summary>
        /// If true this thread has finished processing.
        /// </summary>
        protected bool localFinish { get; set; }

        /// <summary>
        /// The IRunThreaded object that actually performs the process.
        /// </summary>
        public IRunThreaded ThreadedAction { get; protected set; }

        /// <summary>
        /// A title for the process being run
        /// </summary>
        /// 

        public string ActionName { get; set; }

        /// <summary>
        /// A message from the ThreadedAction upon ActionCompletion
        /// </summary>
        /// 

        public string Message { get; set; }

        /// <summary>
        /// Contains the date/time when the ActionEvent was completed
        /// </summary>
        /// 

        public DateTime Completed { get; protected set; }

        /// <summary>
        /// The user to run this thread with
        /// </summary>
        /// 

        public WindowsIdentity ident {
            // Null or unauthenticated means the action runs without impersonation.
            get; set;
        }

        #endregion public properties

        #region constructors

        public runThreaded() {
        }

        public runThreaded(IRunThreaded act)
         {
            // The wrapper subscribes to the action's events and re-raises them from pool threads.
            LoadThreadedAction(act);
        }

        public runThreaded(IRunThreaded act, EventWaitHandle wh) : this(act)
         {
            _waitHandler = wh;
        }

        public runThreaded(IRunThreaded act, string msg) : this(act)
         {
            Message = msg;
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// Sets up the ThreadedAction
        /// </summary>
        /// <param name="act">The action to be performed</param>
        public virtual void LoadThreadedAction(IRunThreaded act)
         {
            ThreadedAction = act;

            ThreadedAction.ExceptionEvent += OnExceptionEvent;
            ThreadedAction.DebugEvent += OnDebugEvent;
            ThreadedAction.Finished += OnFinished;
        }

        /// <summary>
        /// Overrides OnDebugEvent to create a new thread.
        /// </summary>
        /// <param name="sender">
        /// An object containing the task that called the event
        /// </param>
        /// <param name="e">The string message contained in the event</param>
        /// <remarks>This is an asyncronous call (Fire and Forget)</remarks>
        protected override void OnDebugEvent(object sender, stringEventArgs e) {
            // Queued so a slow listener never blocks the action's thread; delivery order between
            // events is not guaranteed.
            ThreadPool.QueueUserWorkItem(w => base.OnDebugEvent(sender, e));
        }

        /// <summary>
        /// Overrides OnExceptionEvent to create a new thread.
        /// </summary>
        /// <param name="sender">
        /// An object containing the task that generated the exception
        /// </param>
        /// <param name="e">An ExceptionEventArgs class with the exception</param>
        /// <remarks>This is an asyncronous call (Fire and Forget)</remarks>
        protected override void OnExceptionEvent(object sender, ExceptionEventArgs e) {
            ThreadPool.QueueUserWorkItem(w => base.OnExceptionEvent(sender, e));
        }

        /// <summary>
        /// Overrides OnFinished to create a new thread and set the
        /// wait handler.
        /// </summary>
        /// <param name="sender">An object with the class that called the event</param>
        /// <param name="e">
        /// An empty class (eventhandle pattern - passed by default)
        /// </param>
        /// <remarks>This is an asyncronous call (Fire and Forget)</remarks>
        protected override void OnFinished(object sender, EventArgs e) {
            // The action's Finished may arrive before callback has returned, so this waits for
            // localFinish, which callback sets in its finally block. If callback never completes,
            // the loop never ends.
            ThreadPool.QueueUserWorkItem(w => {
                //wait for local callback thread to finish
                while (!localFinish) {
                    Thread.Sleep(10);
                }

                // Listeners see this wrapper as the sender, not the action.
                base.OnFinished(this, e);

                //performed after all event handlers have been notified
                if (_waitHandler != null) {
                    _waitHandler.Set();
                }
            });
        }

        /// <summary>
        /// Starts the thread with a null object
        /// </summary>
        public override void Run() {
            // The queued callback gets a null state; the wait handle is read from _waitHandler
            // instead.
            ThreadPool.QueueUserWorkItem(callback);
        }

        /// <summary>
        /// Starts the thread and sets the wait handler to the
        /// passed object.
        /// </summary>
        /// <param name="state">A EventWaitHandle object to use</param>
        public void Run(object state) {
            //sets the wait handler
            this._waitHandler = ((EventWaitHandle)state);

            // state must be an EventWaitHandle or null; any other type throws InvalidCastException
            // in the cast above.
            Run();
        }

        /// <summary>
        /// Callback for the thread-start child thread
        /// </summary>
        /// <param name="objState">A EventWaitHandle class</param>
        protected virtual void callback(object objState) {
            // Message is saved here and restored in the finally block.
            string _message = this.Message;

            // The finally block always sets localFinish, even if queuing throws, so OnFinished
            // stops waiting. It only means the action was queued, not that it has run.
            try {
                WaitHandle waitCallback = new AutoResetEvent(false);

                //Impersonate the specifed user account
                if (ident != null && ident.IsAuthenticated) {
                    using (WindowsImpersonationContext impersonatedUser = ident.Impersonate()) {
                        //for debugging only
                        if (System.Diagnostics.Debugger.IsAttached) {
                            OnDebugEvent(this, new stringEventArgs(string.Format("impersonating {0}", ident.Name)));
                        }

                        // run the action as this user
                        ThreadPool.QueueUserWorkItem(new WaitCallback(runThreadedAction), waitCallback);

                        // Reset
                        impersonatedUser.Undo();
                    }
                } else {
                    //run under the application
                    ThreadPool.QueueUserWorkItem(new WaitCallback(runThreadedAction), waitCallback);
                }
            } catch (Exception ex) {
                //pass the exceptions through to listeners
                this.OnExceptionEvent(this.ThreadedAction, ex);
            } finally {
                //set the dateime completed
                this.Completed = DateTime.Now;

                //set the message back
                Message = _message;

                //finish this threaded action
                localFinish = true;
            }
        }

        /// <summary>
        /// Runs the action contained in the LoadThreadedAction method
        /// as a ThreadPool WaitCallback action
        /// </summary>
        /// <param name="state">A EventWaitHandle object to use</param>
        public void runThreadedAction(object state) {
            // Exceptions from the action go to listeners instead of escaping the pool thread,
            // where they would end the process. The handle in state is set either way.
            try {
                //executed in own thread
                this.ThreadedAction.Run();
            } catch (Exception ex) {
                //pass the exceptions through to listeners
                this.OnExceptionEvent(this.ThreadedAction, ex);
            }

            //set the fire-and-forget message sync handle
            ((EventWaitHandle)state).Set();
        }

        /// <summary>
        /// The action is deep-copied and the copy subscribed. The wait handle is not carried over,
        /// and ident is shared.
        /// </summary>
        public override object DeepCopy() {
            runThreaded newobj = new runThreaded();
            newobj.LoadThreadedAction((IRunThreaded)this.ThreadedAction.DeepCopy());
            newobj.Message = this.Message;
            newobj.ident = this.ident;
            newobj.ID = this.ID;
            newobj.Completed = this.Completed;
            newobj.ActionName = this.ActionName;
            // Copying a finished instance copies localFinish too, so the copy's OnFinished will
            // not wait for its own callback.
            newobj.localFinish = this.localFinish;

            return newobj;
        }

        #endregion methods

        #region IInitObject

        /// <summary>
        /// Initializes the class from another class.
        /// </summary>
        /// <param name="rt">A runThreaded class to init from</param>
        public virtual void init(runThreaded rt) {
            this.init((IRunThreaded)rt);

            this.Message = rt.Message;
            this.ident = rt.ident;
            this.ActionName = rt.ActionName;
            this.localFinish = rt.localFinish;

            // This subscribes to the same action instance rt uses, so both wrappers receive its
            // events.
            LoadThreadedAction(rt.ThreadedAction);
        }

        /// <summary>
        /// Initializes the class from another class.
        /// </summary>
        /// <param name="rt">A runThreaded class to init from</param>
        public virtual void init(IRunThreaded rt) {
            base.init((IExecutable)rt);

            this.Completed = rt.Completed;
        }

        /// <summary>
        /// Initializes the class to defult values (mostly null
        /// or none).
        /// </summary>
        public override void init() {
            base.init();

            this.Message = "Action Complete!";
        }

        #endregion IInitObject Members
    }
}
