using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// An ordered sequence of items that can be walked in order.
    /// </summary>
    internal interface ISequence<T> : IEnumerable<T>
    {
    }
}
