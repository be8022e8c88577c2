/*
 * Handles an IF field. The constructor reads tokens 1 to 5 of the instructions as first
 * expression, operator, second expression, true text and false text, and rejects bad syntax. Write
 * emits the field start, the instructions and the separator, then the branch chosen by
 * EvaluateExpression, then the field end. When UnlinkIfFields is set it skips all field markup.
 * The outcome is stored in lastEvaluation. Rewrite, GetChildren, GetChildrenReversed and
 * VisibleText all read lastEvaluation, so they reflect the most recent Write. Before any Write
 * they use the false text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using System.Diagnostics;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlIfFieldProcessor : XmlFieldProcessor
    {
        private readonly IReadOnlyInstructionText falseText;
        private readonly IReadOnlyInstructionText firstExpression;
        private readonly Operator op;
        private readonly IReadOnlyInstructionText secondExpression;
        private readonly IReadOnlyInstructionText trueText;
        /// <summary>
        /// Holds the result of the last EvaluateExpression call made in Write. It starts false, so
        /// any call before Write picks falseText.
        /// </summary>
        private bool lastEvaluation;

        public XmlIfFieldProcessor(IReadOnlyXmlFieldInstructions instructions, WordWriterPropertyBag propertyBag)
            : base(instructions, propertyBag)
        {
            // Tokens 1 to 5 are read below, so fewer than six tokens fails. For example, an IF
            // with one expression, "=", another expression and only a true text has five tokens
            // and throws here.
            if (instructions.TokenCount < 6)
                throw new SAException(StringResource.InvalidIfFieldSyntax + instructions.GetText());

            firstExpression = instructions.GetText(1);
            // The operator comes from the visible text of token 2. Any text other than the six
            // listed operators throws.
            switch (instructions.GetText(2).VisibleText)
            {
                case "=":
                    op = Operator.Equals;
                    break;
                case ">":
                    op = Operator.GreaterThan;
                    break;
                case ">=":
                    op = Operator.GreaterThanOrEqualTo;
                    break;
                case "<":
                    op = Operator.LessThan;
                    break;
                case "<=":
                    op = Operator.LessThanOrEqualTo;
                    break;
                case "<>":
                    op = Operator.NotEquals;
                    break;
                default:
                    throw new SAException(StringResource.InvalidIfFieldSyntax + instructions.GetText());
            }
            secondExpression = instructions.GetText(3);
            trueText = instructions.GetText(4);
            falseText = instructions.GetText(5);
            // falseText is checked for null even after the count check, and a null value raises
            // the same syntax error.
            if (falseText == null) throw new SAException(StringResource.InvalidIfFieldSyntax + instructions.GetText());
        }

        public override void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, IWritingBinding binding)
        {
            Debug.Assert(binding != null);

            XmlWriter instructionsWriter;
            // When unlinking, the instructions go to a DummyXmlWriter rather than to writer, and
            // no field start, separator or end is written. Only the chosen branch text reaches the
            // output.
            if (propertyBag.UnlinkIfFields)
            {
                instructionsWriter = new DummyXmlWriter();
            }
            else
            {
                WriteFieldStart(writer);
                instructionsWriter = writer;
            }
            
            instructions.Write(instructionsWriter, binaryDataStorage);
            if (!propertyBag.UnlinkIfFields)
            {
                WriteFieldSeparator(writer);
            }

            FieldCaseType caseType = startingCaseType;

            // The assignment stores the outcome so that Rewrite and the children and text
            // accessors show the same branch without evaluating again.
            if (lastEvaluation = EvaluateExpression())
            {
                trueText.Rewrite(writer, ref caseType);
            }
            else
            {
                falseText.Rewrite(writer, ref caseType);
            }

            if (!propertyBag.UnlinkIfFields)
            {
                WriteFieldEnd(writer);
            }
        }

        /// <summary>
        /// Rewrite never evaluates again and never writes field markup. It writes the branch chosen
        /// by the last Write, starting again from startingCaseType.
        /// </summary>
        public override void Rewrite(XmlWriter writer)
        {
            FieldCaseType caseType = startingCaseType;

            if (lastEvaluation)
            {
                trueText.Rewrite(writer, ref caseType);
            }
            else
            {
                falseText.Rewrite(writer, ref caseType);
            }
        }

        protected bool EvaluateExpression()
        {
            int comparison;
            // With a quoted second expression, "=" and "<>" test exact equality of the comparable
            // text. A mismatch gives -1, which matters only as non-zero. The ordering operators
            // call CompareTo with false as the last argument.
            if (secondExpression.ContainedInQuotes)
            {
                if (op == Operator.Equals || op == Operator.NotEquals)
                {
                    comparison = secondExpression.ComparableText.Equals(firstExpression.ComparableText) ? 0 : -1;
                }
                else
                {
                    comparison = firstExpression.ComparableText.CompareTo
                        (secondExpression.ComparableText, propertyBag, false);
                }
            }
            else
            {
                // With an unquoted second expression, the last CompareTo argument is true only
                // when the first expression is unquoted as well.
                comparison = firstExpression.ComparableText.CompareTo
                    (secondExpression.ComparableText, propertyBag, !firstExpression.ContainedInQuotes);
            }

            // The comparison's sign is mapped to the operator. For example, a comparison of 3
            // makes ">=" and "<>" true and "<" false, and 0 makes "=", ">=" and "<=" true.
            switch (op)
            {
                case Operator.Equals:
                    return comparison == 0;
                case Operator.GreaterThan:
                    return comparison > 0;
                case Operator.GreaterThanOrEqualTo:
                    return comparison >= 0;
                case Operator.LessThan:
                    return comparison < 0;
                case Operator.LessThanOrEqualTo:
                    return comparison <= 0;
                case Operator.NotEquals:
                    return comparison != 0;
                default:
                    // The constructor assigns one of the six operators or throws, so this branch
                    // is not reached for a constructed instance.
                    return false;
            }
        }

        /// <summary>
        /// The children come from whichever branch was last chosen, matching the text that Write or
        /// Rewrite produced.
        /// </summary>
        public override IEnumerable<IIrreducibleComparableText> GetChildren()
        {
            IReadOnlyInstructionText text = lastEvaluation ? trueText : falseText;
            return text.ComparableText.GetChildren();
        }

        public override IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
        {
            IReadOnlyInstructionText text = lastEvaluation ? trueText : falseText;
            return text.ComparableText.GetChildrenReversed();
        }

        public override string VisibleText()
        {
            IReadOnlyInstructionText text = lastEvaluation ? trueText : falseText;
            return text.ComparableText.VisibleText();
        }

        private enum Operator
        {
            Equals,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo,
            NotEquals
        }
    }
} 
