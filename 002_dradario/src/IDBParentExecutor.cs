using System.Threading.Tasks;

namespace dradario
{
    /// <summary>
    /// interface for parent child executor classes
    /// </summary>
    public interface IDBParentExecutor : IgenDBExecutor<IDBParentObj>
    {
        /// <summary>
        /// initialize children
        /// </summary>
        void LoadChildrenOnly();

        /// <summary>
        /// Async form of LoadChildrenOnly.
        /// </summary>
        Task LoadChildrenOnlyAsync();
    }
}
