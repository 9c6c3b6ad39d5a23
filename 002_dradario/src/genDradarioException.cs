namespace dradario
{
    public class genDradarioException<T> : DradarioException
    {

        public T Details { get; set; }

        public genDradarioException() { }
        public genDradarioException(string message) : base(message) { }
        public genDradarioException(string message, byte level) : base(message, level) { }
        public genDradarioException(string message, byte level, T obj) : base(message, level) { Details = obj; }
    }
}
