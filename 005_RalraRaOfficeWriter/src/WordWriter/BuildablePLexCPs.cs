/*
 * Keeps a plex as a linked list of nodes, each holding an original CP and a length, plus an
 * optional fixed-size struct per node. read parses the on-disk layout from a stream or a buffer: a
 * base CP, one CP per node, then the structs. createStruct decides the node type, so subclasses
 * supply their own struct. getStructForCP finds the node covering a CP, and write emits the list
 * back with CPs rebuilt from the running sum of lengths, so edits to the list only need to keep
 * lengths right.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using RalraRa.OfficeWriter.Shared;

	internal class BuildablePLexCPs : IEnumerable
	{
		/// <summary>
		/// First CP read from the record; write starts its CP sums here.
		/// </summary>
		private                 int                   m_BaseCP;
		/// <summary>
		/// Nodes in CP order; their lengths must add up from m_BaseCP, since write rebuilds every
		/// boundary from them.
		/// </summary>
		protected readonly      LinkedList<PlexNode>  m_CPs = new LinkedList<PlexNode>();
		/// <summary>
		/// Byte size of the struct per node; zero or less means the plex has CPs only.
		/// </summary>
		private readonly		int		m_StructSize;
		/// <summary>
		/// The LinkedList enumerator becomes invalid once the list is changed.
		/// </summary>
		protected		IEnumerator   ListIterator { get { return m_CPs.GetEnumerator(); } }

		public BuildablePLexCPs(int aStructSize)
		{
			m_StructSize = aStructSize;
		}

		internal int NumRuns { get { return m_CPs.Count; } }
		internal virtual int RecSize
		{
			get
			{
				// n nodes need n+1 boundary CPs of 4 bytes each; e.g. 3 nodes with 8-byte structs
				// give 4*4 + 3*8 = 40 bytes.
				int tSize = (NumRuns + 1) * 4 + (NumRuns) * m_StructSize; // CPs plus structs
				return tSize;
			}
		}
		internal int BaseCP { get { return m_BaseCP; } }

		// IEnumerable implementation
		public virtual IEnumerator GetEnumerator()
		{
			return m_CPs.GetEnumerator();
		}

		protected virtual PlexNode createStruct()
		{
			if (m_StructSize <= 0)
				return null;
			return new UnparsedPlexNode(m_StructSize);
		}
		internal virtual int read(Stream aStream, int aRecSize)
		{
			int tBytesRead = 0;

			// Rejects a negative size, and on seekable streams a size larger than the bytes left
			// after the current position.
			if (aRecSize < 0 || (aStream.CanSeek && aRecSize > aStream.Length - aStream.Position))
				throw new SAException("PLC size exceeds the available data");

			// Each node costs one CP plus one struct, and one extra CP closes the list: 40 bytes
			// with 8-byte structs gives (40-4)/12 = 3 nodes.
			int tNumPieces = (aRecSize-4)/(4+m_StructSize); // An extended PLC, such as a PLCF or PLCFBTE...
			var tUInt32 = new UnsignedInt32i();

			tBytesRead += tUInt32.read(aStream);
			// The first CP opens the first node; each later CP closes one node and opens the next,
			// so a node's length is the difference of two neighbours.
			int tPrevCP = tUInt32.getValue();
			m_BaseCP = tPrevCP;
			for (int i = 0; i < tNumPieces; ++i)
			{
				tBytesRead += tUInt32.read(aStream);
				int tCurrCP = tUInt32.getValue();
				int tLength = tCurrCP - tPrevCP;
				PlexNode tNode = createStruct();
				tNode.m_OriginalCP = tPrevCP; 
				tNode.m_Length = tLength; 
				m_CPs.AddLast(tNode);
				tPrevCP = tCurrCP;
			}
			// Structs follow all the CPs, in node order; only nodes implementing DocumentType
			// consume bytes.
			if (m_StructSize > 0)
			{
				foreach (PlexNode iPlexNode in m_CPs)
				{
					if (iPlexNode is DocumentType)
					{
						var tDT = (DocumentType) iPlexNode;
						tBytesRead += tDT.read(aStream);
					}
				}
			}

			return tBytesRead;
		}
		protected int read(sbyte[] aBuffer, int aOffset, int aRecSize)
		{
			int tBytesRead = 0;

			// Checks that the offset and size stay inside aBuffer before anything is read.
			if (aOffset < 0 || aOffset > aBuffer.Length || aRecSize < 0 || aRecSize > aBuffer.Length - aOffset)
				throw new SAException("PLC size exceeds the available data");

			int tCurrOffset = aOffset;
			int tNumPieces = (aRecSize-4)/(4+m_StructSize); // An extended PLC, such as a PLCF or PLCFBTE...
			var tUInt32 = new UnsignedInt32i();

			tBytesRead += tUInt32.read(aBuffer, tCurrOffset);
			tCurrOffset += 4;
			int tPrevCP = tUInt32.getValue();
			m_BaseCP = tPrevCP;
			for (int i = 0; i < tNumPieces; ++i)
			{
				tBytesRead += tUInt32.read(aBuffer, tCurrOffset);
				tCurrOffset += 4;
				int tCurrCP = tUInt32.getValue();
				int tLength = tCurrCP - tPrevCP;
				PlexNode tNode = createStruct();
				tNode.m_OriginalCP = tPrevCP; 
				tNode.m_Length = tLength; 
				m_CPs.AddLast(tNode);
				tPrevCP = tCurrCP;
			}
			if (m_StructSize > 0)
			{
				foreach (object iPlexNode in m_CPs )
				{
					if (iPlexNode is DocumentType)
					{
						var tDT = (DocumentType) iPlexNode;
						tBytesRead += tDT.read(aBuffer, tCurrOffset);
						// Each struct advances the offset by its own Size, so the structs sit back
						// to back after the CP array.
						tCurrOffset += tDT.Size;
					}
				}
			}
			return tBytesRead;
		}

		/// <summary>
		/// Returns the node whose range from its original CP up to original CP + length holds aCP.
		/// With nodes at 0, 100 and 200, each 100 long, aCP 150 gives the node at 100, and 300
		/// throws as past the end. Also throws on an empty list or a CP before the first node.
		/// </summary>
		internal PlexNode getStructForCP(int aCP)
		{
			IEnumerator tEnum = m_CPs.GetEnumerator();
			if (!tEnum.MoveNext() ) 
				throw new SAException("getStructForCP: CP list is empty");

			PlexNode tPrevPiece = (PlexNode) tEnum.Current;
			PlexNode tTail = m_CPs.Last.Value;
			if ( tTail.m_OriginalCP+tTail.m_Length <= aCP || tPrevPiece.m_OriginalCP > aCP )
				throw new SAException("getStructForCP: aCP is out of document CP range");

			// The tail is checked first, which skips the walk for CPs at the end.
			if ( tTail.m_OriginalCP <= aCP)
				return tTail;

			// Walks until the first node starting after aCP; the node before it is the answer.
			while (tEnum.MoveNext())
			{
				PlexNode tCurrPiece = (PlexNode) tEnum.Current;
				if ( tCurrPiece.m_OriginalCP > aCP)
					break;

				tPrevPiece = tCurrPiece;
			}
			return tPrevPiece;
		}


		/// <summary>
		/// Writes boundaries as running sums from m_BaseCP, not the stored original CPs, so after
		/// pieces are spliced the written CPs are the new positions. When structs are present every
		/// node must be a DocumentType, since the loop casts each one. Returns the byte count,
		/// which matches RecSize when each struct's Size equals m_StructSize.
		/// </summary>
		protected virtual int write(sbyte[] aBuffer, int aOffset)
		{
			int tCP = m_BaseCP;
			int tOffset = aOffset; 
			UnsignedInt32i.putValue(aBuffer, tOffset, tCP);
			tOffset += 4;
			foreach  (PlexNode iPieceDescriptor in m_CPs)
			{
				tCP += iPieceDescriptor.m_Length;
				UnsignedInt32i.putValue(aBuffer, tOffset, tCP);
				tOffset += 4; 
			}
			if (m_StructSize > 0)
			{
				foreach (DocumentType iDType in m_CPs)
				{
					iDType.write(aBuffer, tOffset);
					tOffset += iDType.Size;
				}				
			}
			
			return tOffset-aOffset;
		}

		public override String ToString()
		{
			var tSB = new StringBuilder("-----------------------------\n");
			tSB.Append("Buildable Plex of CPs\n");
			foreach (PlexNode iPlexNode in m_CPs )
			{
				tSB.Append("Original CP: ");
				tSB.Append(Convert.ToString(iPlexNode.m_OriginalCP));
				tSB.Append("\tLength: ");
				tSB.Append(Convert.ToString(iPlexNode.m_Length));
				tSB.Append("\n");
			}

			return tSB.ToString();
		}

	}
}
