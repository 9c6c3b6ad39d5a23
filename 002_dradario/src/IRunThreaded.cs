using System;

namespace dradario
{
    /// <summary>
    /// classes that only need to be executed and will report back when completed
    /// </summary>
    public interface IRunThreaded : IExecutable
    {
        /// <summary>
        /// Time Run finished.
        /// </summary>
        DateTime Completed { get; }
        void init(IRunThreaded act);
        /// <summary>
        /// Overload with a state object, fitting thread-pool callbacks.
        /// </summary>
        void Run(object state);
    }
}
