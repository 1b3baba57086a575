namespace Ice
{
    /// <summary>
    /// A protocol type that decodes itself from a stream, reading its members in wire order.
    /// </summary>
    public interface IReadable
    {
        void __read(BasicStream is__);
    }

    /// <summary>
    /// A protocol type that encodes itself into a stream, writing its members in wire order.
    /// </summary>
    public interface IWriteable
    {
        void __write(OutputStream os__);
    }

    /// <summary>
    /// A managed exception that takes its fields from the native exception it was created for.
    /// </summary>
    public interface ICppException
    {
        void copyFromCppException(UnmanagedException origin);
    }

    /// <summary>
    /// Called with the reply's results, the stream positioned at the first of them.
    /// </summary>
    public delegate void ResponseCallback(BasicStream stream);

    /// <summary>
    /// Called when an invocation fails, with the local or user exception.
    /// </summary>
    public delegate void ExceptionCallback(Ice.Exception ex);
}
