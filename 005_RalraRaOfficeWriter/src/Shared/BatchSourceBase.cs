/*
 * Declares an empty abstract generic class whose three type parameters are constrained, with T0
 * required to be a reference type.
 */
namespace RalraRa.OfficeWriter.Shared
{
    abstract class BatchSourceBase<T0, T1, ENUMERABLE> where T0 : class, ItemSource where T1 : IBatchKey where ENUMERABLE : IChunkIndex<T0, T1>
    {
    }
}
