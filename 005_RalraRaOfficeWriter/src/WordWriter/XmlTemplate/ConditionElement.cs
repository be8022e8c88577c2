/*
 * Template node that compares a left value with a right value using one of six operators and
 * renders either the then branch or the else branch. The constructor reads these from fixed child
 * positions of the tag, and WriteContent evaluates the comparison and saves the result.
 * WriteSelected, GetChildren, GetChildrenReversed and GetText all pick a branch from that saved
 * result, so they follow the latest WriteContent call and use the else branch before any such
 * call.
 */
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal class ConditionElement : TemplateNode, INode
	{
		protected enum ComparisonOperator
		{
			op_Equal,

			op_Greater,

			op_GreaterEqual,

			op_Less,

			op_LessEqual,

			op_NotEqual
		}

		private ContentSource m_lhValueControl;
		private ComparisonOperator m_compOperator;
		private ContentSource m_rhs;
		private ContentSource m_thenTemplateTag;
		private ContentSource m_elseTemplateTag;
		private bool m_conditionResult;

		public ConditionElement(TemplateReader reader, TemplateContext context)
			: base(reader, context)
		{
			// Child 0 is not read; children 1 to 5 are the left value, the operator text, the
			// right value, the then branch and the else branch.
			if (reader.GetChildNodeCount() < 6)
			{
				throw new SAException(ErrorMessages.InvalidCondition() + reader.GetTagText());
			}
			m_lhValueControl = reader.GetChildNode(1);
			switch (reader.GetChildNode(2).GetValue())
			{
				case "=":
					m_compOperator = ComparisonOperator.op_Equal;
					break;
				case ">":
					m_compOperator = ComparisonOperator.op_Greater;
					break;
				case ">=":
					m_compOperator = ComparisonOperator.op_GreaterEqual;
					break;
				case "<":
					m_compOperator = ComparisonOperator.op_Less;
					break;
				case "<=":
					m_compOperator = ComparisonOperator.op_LessEqual;
					break;
				case "<>":
					m_compOperator = ComparisonOperator.op_NotEqual;
					break;
				// Any operator text other than the six listed, such as "!=", is rejected.
				default:
					throw new SAException(ErrorMessages.InvalidCondition() + reader.GetTagText());
			}
			m_rhs = reader.GetChildNode(3);
			m_thenTemplateTag = reader.GetChildNode(4);
			m_elseTemplateTag = reader.GetChildNode(5);
			if (m_elseTemplateTag == null)
			{
				throw new SAException(ErrorMessages.InvalidCondition() + reader.GetTagText());
			}
		}

		public override void WriteContent(XmlWriter writer, RenderContext context, ContentNode data)
		{
			if (RenderFlags.StripTags())
			{
				// With tags stripped, the content is still rendered, but into a separate writer
				// that is not used afterwards, so none of it reaches the output.
				XmlWriter scope = new WriterScope();
				ContentRenderer.Render(scope, context);
			}
			else
			{
				TemplateNode.WriteStart(writer);
				ContentRenderer.Render(writer, context);
				TemplateNode.WriteContentStart(writer);
			}
			ComputedValue value = m_computedValue;
			m_conditionResult = EvaluateCondition();
			if (m_conditionResult)
			{
				m_thenTemplateTag.Write(writer, ref value);
			}
			else
			{
				m_elseTemplateTag.Write(writer, ref value);
			}
			TemplateNode.WriteEnd(writer);
		}

		public override void WriteSelected(XmlWriter writer)
		{
			ComputedValue value = m_computedValue;
			if (m_conditionResult)
			{
				m_thenTemplateTag.Write(writer, ref value);
				return;
			}
			m_elseTemplateTag.Write(writer, ref value);
		}

		protected bool EvaluateCondition()
		{
			int comparisonResult;
			// A non-literal right side is compared directly, and the last argument says whether
			// the left side is non-literal.
			if (!m_rhs.IsLiteral())
			{
				comparisonResult = m_lhValueControl.GetNode().CompareTo(m_rhs.GetNode(), m_renderFlags, !m_lhValueControl.IsLiteral());
			}
			else if (m_compOperator == ComparisonOperator.op_Equal || m_compOperator == ComparisonOperator.op_NotEqual)
			{
				// A literal right side under = or <> asks the right node whether it matches the
				// left; a match maps to 0 and a miss to -1, so <> on a miss gives true.
				comparisonResult = m_rhs.GetNode().Matches(m_lhValueControl.GetNode()) ? 0 : -1;
			}
			else
			{
				// Ordering operators with a literal right side compare with the last argument set
				// to false.
				comparisonResult = m_lhValueControl.GetNode().CompareTo(m_rhs.GetNode(), m_renderFlags, false);
			}
			// Only the sign of the result matters: for >=, a result of 0 or any positive value
			// gives true and -1 gives false.
			switch (m_compOperator)
			{
				case ComparisonOperator.op_Equal:
					{
						return comparisonResult == 0;
					}
				case ComparisonOperator.op_NotEqual:
					{
						return comparisonResult != 0;
					}
				case ComparisonOperator.op_Greater:
					{
						return comparisonResult > 0;
					}
				case ComparisonOperator.op_GreaterEqual:
					{
						return comparisonResult >= 0;
					}
				case ComparisonOperator.op_Less:
					{
						return comparisonResult < 0;
					}
				case ComparisonOperator.op_LessEqual:
					{
						return comparisonResult <= 0;
					}
				default:
					{
						return false;
					}
			}
		}

		public override IEnumerable<TemplateItem> GetChildren()
		{
			ContentSource source;
			if (m_conditionResult)
			{
				source = m_thenTemplateTag;
			}
			else
			{
				source = m_elseTemplateTag;
			}
			return source.GetNode().GetItems();
		}

		public override IEnumerable<TemplateItem> GetChildrenReversed()
		{
			ContentSource source;
			if (m_conditionResult)
			{
				source = m_thenTemplateTag;
			}
			else
			{
				source = m_elseTemplateTag;
			}
			return source.GetNode().GetItemsReversed();
		}

		IEnumerable<TemplateItem> INode.GetChildrenReversed()
		{
			return GetChildrenReversed();
		}

		public override string GetText()
		{
			ContentSource source;
			if (m_conditionResult)
			{
				source = m_thenTemplateTag;
			}
			else
			{
				source = m_elseTemplateTag;
			}
			return source.GetNode().GetText();
		}
	}
}
