/*
 * Holds a pair of integers, first and last, as public fields.
 */
namespace RalraRa.OfficeWriter.Shared
{
  internal class IntPair
  {
    public int first;
    public int last;

    public IntPair(int first, int last)
    {
      this.first = first;
      this.last = last;
    }
  }
}
