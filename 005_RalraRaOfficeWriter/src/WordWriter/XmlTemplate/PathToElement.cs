using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// The position of a node in the template XML, as the sibling index at each level from the
    /// root. Index 0 at a level is the start tag of the enclosing element; its children count from
    /// 1. Whitespace that is not preserved is never counted, so both reading passes find the same
    /// paths whether or not the template was indented.
    /// </summary>
    internal class PathToElement
    {
        protected List<int> path;

        public PathToElement()
        {
            path = new List<int>();
            path.Add(0);
        }

        /// <summary>
        /// Moves onto the start tag of the next sibling element (which is passed, then entered).
        /// </summary>
        public virtual void Enter()
        {
            Pass();
            path.Add(0);
        }

        /// <summary>
        /// Leaves the current element: the path then names the element as a whole (its end tag).
        /// </summary>
        public virtual void Exit()
        {
            path.RemoveAt(path.Count - 1);
        }

        /// <summary>
        /// Moves onto the next sibling node.
        /// </summary>
        public virtual void Pass()
        {
            path[path.Count - 1]++;
        }

        public PathToElement Clone()
        {
            PathToElement clone = new PathToElement();
            clone.path = new List<int>(path);
            return clone;
        }

        public bool Equals(PathToElement other)
        {
            if (other == null || other.path.Count != path.Count)
                return false;
            for (int i = 0; i < path.Count; i++)
            {
                if (path[i] != other.path[i])
                    return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PathToElement);
        }

        public override int GetHashCode()
        {
            int hash = path.Count;
            foreach (int i in path)
                hash = hash * 31 + i;
            return hash;
        }

        /// <summary>
        /// True when this position comes before the other one in document order. A node inside
        /// an element comes before that element's end tag, which has the element's own path.
        /// </summary>
        public bool IsBefore(PathToElement other)
        {
            int count = System.Math.Min(path.Count, other.path.Count);
            for (int i = 0; i < count; i++)
            {
                if (path[i] != other.path[i])
                    return path[i] < other.path[i];
            }
            return path.Count > other.path.Count;
        }

        /// <summary>
        /// True when the other position lies inside the element this path names (its start tag
        /// or the element itself).
        /// </summary>
        public bool IsAncestor(PathToElement other)
        {
            int count = path.Count;
            if (path[count - 1] == 0)
                count--;
            if (other.path.Count <= count || Equals(other))
                return false;
            for (int i = 0; i < count; i++)
            {
                if (path[i] != other.path[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Moves from a node to the start tag of the element that contains it.
        /// </summary>
        public void MoveToParent()
        {
            if (path.Count > 1 && path[path.Count - 1] == 0)
                path.RemoveAt(path.Count - 1);
            path[path.Count - 1] = 0;
        }

        /// <summary>
        /// Updates the path for the node the reader has just moved onto.
        /// </summary>
        public void DefaultUpdate(XmlReader reader, bool preserveSpace)
        {
            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    if (reader.IsEmptyElement)
                        Pass();
                    else
                        Enter();
                    break;
                case XmlNodeType.EndElement:
                    Exit();
                    break;
                case XmlNodeType.Whitespace:
                    if (preserveSpace)
                        Pass();
                    break;
                case XmlNodeType.None:
                    break;
                default:
                    Pass();
                    break;
            }
        }

        /// <summary>
        /// The path as a stack whose top is the first (root) level.
        /// </summary>
        protected static Stack<int> GetReversedPath(PathToElement path)
        {
            Stack<int> reversed = new Stack<int>(path.path.Count);
            for (int i = path.path.Count - 1; i >= 0; i--)
                reversed.Push(path.path[i]);
            return reversed;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (int i in path)
            {
                if (builder.Length > 0)
                    builder.Append("->");
                builder.Append(i);
            }
            return builder.ToString();
        }
    }
}
