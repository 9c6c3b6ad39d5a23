/*
 * Adds a typed Details object to DradarioException; the base constructor takes the level before
 * the message, and only the four-argument constructor sets Details.
 */
namespace dradario
{
    public class genDradarioException<T> : DradarioException
    {

        public T Details { get; set; }

        public genDradarioException() { }
        public genDradarioException(string message) : base(message) { }
        public genDradarioException(string message, byte level) : base(level, message) { }
        public genDradarioException(string message, byte level, T obj) : base(level, message) { Details = obj; }
    }
}
