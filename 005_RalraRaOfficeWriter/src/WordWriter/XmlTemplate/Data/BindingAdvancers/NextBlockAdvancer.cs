namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    using System.Collections.Generic;

    /// <summary>
    /// Controls advancing of a block to mimic the behavior of a Master/Detail block in mail merge for
    /// Word documents.  The NextBlockAdvancer follows a unique pattern for determining if it should
    /// advance or skip.  Starting with its registered RepeatingBinding (the direct parent), it first
    /// asks the base binding if it has any more data.  If so, this NextBlockAdvancer advances.  If
    /// it is the first iteration, this NextBlockAdvancer skips.  Otherwise, this NextBlockAdvancer
    /// asks the RepeatingBinding if it has any more data, advancing if there are no more records to
    /// move to and repeating the loop.  During this loop, up until some viable record allows this block
    /// to advance, all of this NextBlockAdvancer's child binding's buffer their output.
    /// </summary>
    class NextBlockAdvancer : IBindingAdvancer, IWritingBinding
    {
        /// <summary>
        /// Registration with the parent in the constructor is undone only by Skip.
        /// </summary>
        private IRepeatingAdvancer binding;
        private Queue<bool> advanceOrSkip;

        private const bool advance = true;
        private const bool skip = false;

        public NextBlockAdvancer(IRepeatingAdvancer binding)
        {
            this.binding = binding;
            binding.Add(this);
            advanceOrSkip = new Queue<bool>();
        }

        public void SetData()
        {
        }

        /// <summary>
        /// Reports success without doing anything, because this block writes no output of its own.
        /// </summary>
        public bool SetZeroRepetitions()
        {
            return true;
        }

        /// <summary>
        /// Gives at most one advance, and only when the parent finds a record to move to; otherwise
        /// nothing is yielded.
        /// </summary>
        public IEnumerable<bool> PreIterateRow()
        {
            if (PreIterateNext())
                yield return advance;
        }

        public bool AfterLast
        {
            get 
            { 
                return binding.AfterLast; 
            }
        }

        /// <summary>
        /// Moves through the parent's nested advancing, not through a source of its own.
        /// </summary>
        public bool Next()
        {
            return binding.NestedNext();
        }

        /// <summary>
        /// Since the NextBlockAdvancer shouldn't output anything, this should
        /// never be called and throws an exception.
        /// </summary>
        /// <returns>none</returns>
        public IWritingData GetData()
        {
            throw new System.NotSupportedException("Next blocks do not have data associated with them.");
        }

        /// <summary>
        /// Preiterates the parent binding until a record will be found to advance to, which indicates
        /// to this NextBlockAdvancer to advance.
        /// </summary>
        /// <returns>Whether a record was found for this NextBlockAdvancer to advance to.</returns>
        private bool PreIterateNext()
        {
            return binding.PreIterateNext();
        }

        public void Skip()
        {
            // Unregisters from the parent, so a skipped block stops taking part in the parent's
            // iteration.
            binding.Remove(this);
        }
    }
}
