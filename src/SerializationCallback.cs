/*
 * Delegate signature for callbacks receiving an object plus its serialization StreamingContext.
 */
using System.Runtime.Serialization;

namespace alleBex
{
    internal delegate void SerializationCallback(object o, StreamingContext context);
}
