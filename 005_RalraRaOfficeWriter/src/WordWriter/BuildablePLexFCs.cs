/*
 * Keeps an ordered list of FC nodes whose last entry is a final node giving the end position, so n
 * nodes describe n-1 runs. addLast keeps that final node at the end by inserting each new node
 * before it and moving its FC. Subclasses supply read, write and Size, and can return a different
 * final node from createFinalFCNode.
 */
using System;
using System.Collections;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal abstract class BuildablePLexFCs
	{
		protected readonly ArrayList m_FCNodes = new ArrayList();

		protected internal BuildablePLexFCs()
		{
		}
		internal abstract int Size {get;}
		/// <summary>
		/// E.g. 3 nodes give 2 runs; 0 or 1 node gives 0.
		/// </summary>
		internal virtual int NumRuns
		{
			get
			{
				int numNodes = m_FCNodes.Count;
				if (numNodes > 1)
					return (numNodes - 1);
				else
					return 0;
			}
		}


		protected internal abstract int read(Stream aStream, int aRecSize);
		protected internal abstract int write(sbyte[] aBuffer, int aOffset);
		protected internal virtual FCNode createFinalFCNode(int aFinalFC)
		{
			return new FCNode(aFinalFC);
		}

		internal virtual int[] toArray()
		{
			int[] fcs = new int[m_FCNodes.Count];
			// Null entries are left as 0 in the result.
			for (int i = 0; i < fcs.Length; i++)
			{
				FCNode node = (FCNode)m_FCNodes[i];
				if (node != null)
				{
					fcs[i] = (int)node.FC;
				}
			}
			return fcs;
		}

		internal virtual FCNode getNode(int aIndex)
		{
			FCNode node = null;
			// Any failure of the lookup, such as an index outside 0..Count-1, is reported as an
			// SAException.
			try
			{
				node = (FCNode)m_FCNodes[aIndex];
			}
			catch (Exception)
			{
				throw new SAException("BuildablePlexFC.getNode -- index out of bounds");
			}
			return node;
		}
		internal virtual void addLast(FCNode aNewNode, int aFinalFC)
		{
			// With fewer than 2 nodes, both the new node and a fresh final node are appended:
			// empty becomes [new, final], and a single node becomes [old, new, final].
			int numNodes = m_FCNodes.Count;
			if(numNodes < 2)
			{
				// need final FC node and at least one of these...
				m_FCNodes.Add(aNewNode);
				m_FCNodes.Add(createFinalFCNode(aFinalFC));
			}
			else
			{
				// Otherwise [a, final] plus b becomes [a, b, final], and the existing final node
				// takes the new FC.
				FCNode finalNode = (FCNode)m_FCNodes[numNodes-1];
				// add this node before the last one...
				m_FCNodes.Insert((numNodes-1), aNewNode);
				// and update the final fc
				finalNode.FC = aFinalFC;
			}
		}
	}
}
