using System.Runtime.Serialization;
using Newtonsoft.Json.Serialization;

namespace alleBex
{
    /// <summary>
    ///     Represents a method that will handle errors during deserialization.
    /// </summary>
    /// <param name="o">The object that is being deserialized.</param>
    /// <param name="context">The streaming context.</param>
    /// <param name="errorContext">The error context.</param>
    internal delegate void
        SerializationErrorHandler(object o, StreamingContext context,
            ErrorContext errorContext);

    /// <summary>
    /// The members take the implicit values 0, 1 and 2 in declaration order, so default(Stage) and
    /// an uninitialized field both read as Initial. Reordering or inserting members changes any
    /// stored numbers and any less-than or greater-than comparison between stages.
    /// </summary>
    internal enum Stage
    {
        Initial,

        Intermediate,

        Final
    }
}
