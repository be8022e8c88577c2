/*
 * Handles a conditional field whose arguments are read as: 1 left operand, 2 operator text, 3
 * right operand, 4 true branch and 5 false branch. The constructor parses and checks these once.
 * WriteConditionalContent writes the field code, evaluates the comparison, stores the result in
 * conditionResult and writes the chosen branch. WriteBranch, GetChildren, GetDescendants and
 * GetText do not re-evaluate. They read the stored result, so they follow the branch picked by the
 * most recent evaluation.
 */
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System.Collections.Generic;
using System.Xml;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal partial class ConditionField : TemplateNode, IElementSource
    {
        public ConditionField(DocumentContext2 A_0, RenderOptions A_1)
            : base(A_0, A_1)
        {
            // At least six arguments (indices 0 to 5) are required, and argument 0 is not read
            // here; a shorter field is rejected with the field's own text appended to the message.
            if (A_0.GetArgumentCount() < 6)
            {
                throw new SAException(ErrorMessages.InvalidField() + A_0.GetText());
            }
            this.leftOperand = A_0.GetArgument(1);
            // The operator must match one of these six tokens exactly, so forms such as "==" or
            // "!=" fall to the default case and throw.
            switch (A_0.GetArgument(2).GetText())
            {
                case "=":
                    this.comparison = ComparisonOperator.Equal;
                    break;
                case ">":
                    this.comparison = ComparisonOperator.GreaterThan;
                    break;
                case ">=":
                    this.comparison = ComparisonOperator.GreaterThanOrEqual;
                    break;
                case "<":
                    this.comparison = ComparisonOperator.LessThan;
                    break;
                case "<=":
                    this.comparison = ComparisonOperator.LessThanOrEqual;
                    break;
                case "<>":
                    this.comparison = ComparisonOperator.NotEqual;
                    break;
                default:
                    throw new SAException(ErrorMessages.InvalidField() + A_0.GetText());
            }
            this.rightOperand = A_0.GetArgument(3);
            this.trueBranch = A_0.GetArgument(4);
            this.falseBranch = A_0.GetArgument(5);
            // A null false branch rejects the field in the same way as a short argument list.
            if (this.falseBranch == null)
            {
                throw new SAException(ErrorMessages.InvalidField() + A_0.GetText());
            }
        }
        public override void WriteConditionalContent(XmlWriter A_0, PartWriter A_1, DataScope A_2)
        {
            // In the flattened case the field code still goes through Write with the PartWriter,
            // but into a NullXmlWriter, so no begin or separate markers are emitted; EndField
            // below is written in both cases.
            if (this.fieldContext.IsFlattened())
            {
                XmlWriter xmlWriter = new NullXmlWriter();
                this.fieldCode.Write(xmlWriter, A_1);
            }
            else
            {
                TemplateNode.BeginField(A_0);
                this.fieldCode.Write(A_0, A_1);
                TemplateNode.SeparateField(A_0);
            }
            // The branch receives a local by ref, so any reassignment it makes lands in this local
            // rather than in writeState.
            WriteState tempLocation = this.writeState;
            bool flag;
            // The result is kept so later branch writes and content queries reuse it.
            this.conditionResult = flag = this.EvaluateCondition();
            if (flag)
            {
                this.trueBranch.Write(A_0, ref tempLocation);
            }
            else
            {
                this.falseBranch.Write(A_0, ref tempLocation);
            }
            TemplateNode.EndField(A_0);
        }
        public override void WriteBranch(XmlWriter A_0)
        {
            WriteState state = this.writeState;
            if (this.conditionResult)
            {
                this.trueBranch.Write(A_0, ref state);
                return;
            }
            else
            {
                this.falseBranch.Write(A_0, ref state);
            }
        }
        /// <summary>
        /// First reduces the operands to a three-way result (negative, zero, positive) and then
        /// maps it through the operator. With an unquoted right operand, Compare gets true as its
        /// last argument only when the left operand is also unquoted. With a quoted right operand
        /// and = or &lt;&gt;, the right value's Matches against the left gives 0 on a match and -1
        /// otherwise. For example, "&lt;&gt;" with no match yields -1, which returns true. With a
        /// quoted right operand and an ordering operator, Compare is called with false.
        /// </summary>
        protected bool EvaluateCondition()
        {
            int result;
            if (!this.rightOperand.IsQuoted())
            {
                result = this.leftOperand.GetValue().Compare(this.rightOperand.GetValue(), this.fieldContext, !this.leftOperand.IsQuoted());
            }
            else if (this.comparison == ComparisonOperator.Equal || this.comparison == ComparisonOperator.NotEqual)
            {
                result = this.rightOperand.GetValue().Matches(this.leftOperand.GetValue()) ? 0 : -1;
            }
            else
            {
                result = this.leftOperand.GetValue().Compare(this.rightOperand.GetValue(), this.fieldContext, false);
            }
            switch (this.comparison)
            {
                case ComparisonOperator.Equal:
                    return result == 0;
                case ComparisonOperator.GreaterThan:
                    return result > 0;
                case ComparisonOperator.GreaterThanOrEqual:
                    return result >= 0;
                case ComparisonOperator.LessThan:
                    return result < 0;
                case ComparisonOperator.LessThanOrEqual:
                    return result <= 0;
                case ComparisonOperator.NotEqual:
                    return result != 0;
                default:
                    // Any operator value other than the six mapped ones evaluates to false.
                    return false;
            }
        }
        /// <summary>
        /// Returns the children of whichever branch the stored result selects.
        /// </summary>
        public override IEnumerable<ContentElement> GetChildren()
        {
            ChildSelector selector;
            if (!this.conditionResult)
            {
                selector = this.falseBranch;
            }
            else
            {
                selector = this.trueBranch;
            }
            return selector.GetContent().GetChildren();
        }
        public override IEnumerable<ContentElement> GetDescendants()
        {
            ChildSelector selector;
            if (!this.conditionResult)
            {
                selector = this.falseBranch;
            }
            else
            {
                selector = this.trueBranch;
            }
            return selector.GetContent().GetDescendants();
        }
        /// <summary>
        /// The explicit interface member forwards to the public override, so both give the same
        /// sequence.
        /// </summary>
        IEnumerable<ContentElement> IElementSource.GetDescendants()
        {
            return this.GetDescendants();
        }
        public override string GetText()
        {
            ChildSelector selector;
            if (!this.conditionResult)
            {
                selector = this.falseBranch;
            }
            else
            {
                selector = this.trueBranch;
            }
            return selector.GetContent().GetText();
        }
    }
}
