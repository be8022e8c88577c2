/*
 * Wraps an XmlProcessingReader so reading stops at a goal element. The constructor sets the goal
 * on Path, Read and EOF report the end once Path is no longer before the goal, and Close passes
 * the wrapped reader to Update.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlProcessingReaderUntilGoal : XmlProcessingReader
    {
        private readonly XmlProcessingReader baseReader;

        public XmlProcessingReaderUntilGoal(XmlProcessingReader baseReader, PathToElement goal)
            : base(baseReader)
        {
            this.baseReader = baseReader;
            Path.SetNewGoal(goal);
        }

        public override bool EOF
        {
            get
            {
                return !this.Path.BeforeGoal || base.EOF;
            }
        }

        public override bool Read()
        {
            // Once the goal is reached, the short-circuit stops base.Read from being called at
            // all.
            return this.Path.BeforeGoal && base.Read();
        }

        public void Close()
        {
            this.Update(baseReader);
        }
    }
}
