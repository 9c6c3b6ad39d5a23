/*
 * Executor bound to one IDBObj type, retyping baseObject as T and adding a username.
 */
namespace dradario
{
    public interface IgenDBExecutor<T>: IDBExecutor  where T : IDBObj
    {

        new T baseObject
        {
            get;
        }

        string username
        {
            get;set;
        }
    }
}
