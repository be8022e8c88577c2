/*
 * Drives repeated row output from an item source, capping the row count and forwarding position
 * and value queries to a join group. For each row, EnumerateRows walks every child advancer,
 * counts the row, then calls TryAdvance to pull the next source item, finishing children and
 * rerunning observers between rows. An item already fetched by FetchSource is consumed by the next
 * TryAdvance without moving the source again.
 */
using RalraRa.OfficeWriter.Shared;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
	class BindingRowAdvancer : BindingNodeBase, IBindingCursor
	{
		public BindingRowAdvancer( ItemSource iExpr, TemplateBinding joinGroup, int maxCount )
		{
			this.m_JoinGroup = joinGroup;
			this.m_iExpr = iExpr;
			// A maxCount of -1 means no cap: it becomes int.MaxValue, so the count checks never
			// stop first.
			this.m_MaxCount = ( maxCount == -1 ) ? int.MaxValue : maxCount;
			this.m_PrevCount = 0;
			this.m_MoveNext = 0;
			m_OnLastElement = false;
		}

		public override ItemSource GetExpression()
		{
			return m_iExpr;
		}

		/// <summary>
		/// Once the cap is reached this reports false without moving the join group.
		/// </summary>
		public bool CanAdvance()
		{
			// The cap is checked against the MoveToElement counter, not the enumerated row count.
			if ( m_MoveNext < m_MaxCount )
				return m_JoinGroup.MoveNext();
			return false;
		}

		bool IBindingCursor.MoveNextNoSideEffects()
		{
			return CanAdvance();
		}

		public int CurrentPosition()
		{
			return m_JoinGroup.CurrentPosition();
		}

		public int CurrentMaxCount()
		{
			return m_MaxCount;
		}

		public BindingValue GetValue( int offset )
		{
			return m_JoinGroup.GetValue( offset );
		}

		public void BindTarget( BindingTarget bindingObserver, Action<BindingCursor> observerDone )
		{
		}

		void IBindingCursor.EvaluateValues( BindingTarget bindingObserver, Action<BindingCursor> observerDone )
		{
			this.BindTarget( bindingObserver, observerDone );
		}

		public void AttachTarget( BindingTarget bindingObserver, Action<BindingCursor> observerDone )
		{
		}

		void IBindingCursor.EvaluateValuesNoSideEffects( BindingTarget bindingObserver, Action<BindingCursor> observerDone )
		{
			this.AttachTarget( bindingObserver, observerDone );
		}

		public void Reset()
		{

		}

		public bool MoveToFirstNode()
		{
			return m_JoinGroup.MoveToFirstNode();
		}

		bool IBindingCursor.MoveToFirstNode()
		{
			return MoveToFirstNode();
		}

		public bool IsRowAvailable()
		{
			if ( m_MoveNext < m_MaxCount )
				return m_JoinGroup.MoveNoSideEffects();
			return false;
		}

		public bool MoveToElement()
		{
			m_MoveNext++;
			// With a cap of 3, the third call raises the counter to 3 and stops, so only two calls
			// succeed.
			if ( m_MoveNext >= m_MaxCount || false == m_JoinGroup.MoveToFirstNode() )
			{
				base.TerminateObservers();
				return false;
			}
			return true;
		}

		bool IBindingCursor.MoveToElement()
		{
			return MoveToElement();
		}

		public bool TryAdvance()
		{
			// Uses the item that FetchSource already pulled instead of calling MoveNext again.
			if ( m_OnLastElement )
			{
				m_OnLastElement = false;
				DisposeRows();
				RunObservers();
				return true;
			}
			if ( m_PrevCount >= m_MaxCount )
			{
				DisposeRows();
				RunObservers();
				return false;
			}
			if ( false == m_iExpr.MoveNext() )
			{
				// Makes later row passes finish the child advancers instead of enumerating them.
				m_Exhausted = true;
				return false;
			}
			DisposeRows();
			RunObservers();
			return true;
		}

		public bool FetchSource()
		{
			if ( m_OnLastElement )
				return true;
			// Keeps a successful fetch flagged until TryAdvance consumes it.
			return m_OnLastElement = m_iExpr.MoveNext();
		}

		public void DisposeRows()
		{
			foreach ( IBindingAdvancer advancer in m_ChildAdvancers )
				advancer.Finish();
		}

		public bool Finish()
		{
			base.CompleteObservers();
			return false;
		}

		bool IBindingAdvancer.Finish()
		{
			return Finish();
		}

		public IEnumerable<bool> EnumerateRows()
		{
			if ( m_PrevCount >= m_MaxCount )
				yield break;
			DisposeRows();
			RunObservers();
			while ( true )
			{
				foreach ( IBindingAdvancer advancer in m_ChildAdvancers )
				{
					if ( m_Exhausted )
					{
						advancer.Finish();
					}
					else
					{
						foreach ( bool value in advancer.EnumerateRows() )
							yield return value;
					}
				}
				// The count rises before TryAdvance, so with a cap of 2 the loop stops after the
				// second row without touching the source.
				if ( ++m_PrevCount >= m_MaxCount || false == TryAdvance() )
				{
					base.CompleteObservers();
					yield break;
				}
				yield return true;
			}
		}

		protected TemplateBinding m_JoinGroup;
		protected ItemSource m_iExpr;
		private int m_MaxCount;
		private int m_PrevCount;
		private int m_MoveNext;
		private bool m_OnLastElement;
		private bool m_Exhausted;
	}
}
