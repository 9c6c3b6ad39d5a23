using System;

namespace dradario
{
    /// <summary>
    /// Runnable unit that raises Finished when done.
    /// </summary>
    public interface IExecutable : IVecEventObject
    {
        // e.g. run simulation
        
        // event to raise when finished
        event EventHandler<EventArgs> Finished;

        object DeepCopy();

        void Run();

        Guid ID { get; set; }

        /// <summary>
        /// Result code of the last Run.
        /// </summary>
        int outputCode { get; }
        void init();
        void init(IExecutable exec);
    }
}
