/*
 * Tracks the xml:space setting in effect while an XmlReader walks a document, keeping one stack
 * entry per open element. Update pushes an entry on each non-empty start element and pops on each
 * end element, so it must see every node in order for the stack to stay balanced. The manual
 * Preserve, Default, Continue and Pop calls push and pop the same way and must be paired by the
 * caller. Clone gives an independent copy, so a saved context is unaffected by later reads.
 */
using System.Collections.Generic;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlSpaceContext
    {
        public const bool DefaultSpace = false;
        public const bool PreserveSpace = true;

        /// <summary>
        /// The bottom entry pushed by the constructor holds the document default; the top entry is
        /// the setting in effect.
        /// </summary>
        protected Stack<bool> spaceStack;

        public XmlSpaceContext()
        {
            spaceStack = new Stack<bool>();
            spaceStack.Push(DefaultSpace);
        }

        public bool IsPreserve
        {
            get
            {
                // Reports default when the stack has been emptied, for example after more pops
                // than pushes.
                if (spaceStack.Count == 0)
                    return DefaultSpace;
                else return (bool)spaceStack.Peek();
            }
        }// prop IsPreserve

        public void Update(XmlReader reader)
        {
            // Empty elements push nothing, because the reader reports no end element for them to
            // pop.
            if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
            {
                string xmlSpace = reader.GetAttribute("xml:space");
                switch (xmlSpace)
                {
                    case "preserve":
                        spaceStack.Push(PreserveSpace);
                        break;
                    case "default":
                        spaceStack.Push(DefaultSpace);
                        break;
                    // A missing attribute (null) or any other value inherits the enclosing
                    // setting; Peek throws if the stack is empty.
                    default:
                        //copy the way we are...
                        spaceStack.Push(spaceStack.Peek());
                        break;
                }
            }
            else if(reader.NodeType == XmlNodeType.EndElement)
            {
                spaceStack.Pop();
            }
            
        }//func Update

        // if we need further control
        public void Preserve()
        {
            spaceStack.Push(PreserveSpace);
        }//func Preserve

        // indirectly for manual control.
        public void Default()
        {
            spaceStack.Push(DefaultSpace);
        }//func Default

        // indirectly for manual control.
        public void Continue()
        {
            spaceStack.Push(spaceStack.Peek());
        }//func Continue

        // indirectly for manual control.
        public void Pop()
        {
            spaceStack.Pop();
        }//func Pop

        /// <summary>
        /// MemberwiseClone alone would share the stack with the original, so the clone's stack is
        /// replaced with a copy.
        /// </summary>
        public XmlSpaceContext Clone()
        {
            XmlSpaceContext ret = (XmlSpaceContext)this.MemberwiseClone();
            // Building a Stack from another enumerates it top first and pushes in that order,
            // which reverses it; doing it twice restores the order. Example: top true over false
            // becomes top false, then top true again.
            ret.spaceStack = new Stack<bool>(new Stack<bool>(spaceStack));
            return ret;
        }//func Clone

        public override string ToString()
        {
            if (IsPreserve)
                return "preserve";
            else
                return "default";
        }
    }
}
