/*
 * Presents one Word field as an element that runs from its start marker through its end marker,
 * shifted by the sub-document start. The code lies between the start and middle markers and the
 * result lies between the middle and end markers. The view size, pretty text and view index
 * mapping cover only the result, while the three markers are reported as ignored characters. Group
 * positions are turned into absolute ones through AbsoluteMiddleCp. update fills a document
 * variable field by registering a new middle descriptor and inserting the separator and the
 * variable text into the character runs.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal class FieldModel : ElementModel
    {
        private readonly WWDocument mDocument;
        internal readonly FieldDescriptorGroup _group;

        /// <summary>
        /// The end bound is EndCp + 1, so the end marker lies inside the element at _end - 1. For
        /// example, StartCp 10, EndCp 20 and subDocStartCp 100 give 110 to 121.
        /// </summary>
        public FieldModel(WWDocument document, ElementModel parent, FieldDescriptorGroup group, int subDocStartCp)
            : base(group.StartCp + subDocStartCp, group.EndCp + 1 + subDocStartCp, parent)
        {
            _group = group;
            mDocument = document;
        }

        public override Element Interface
        {
            get
            {
                return new Field(this);
            }
        }


        public virtual String CodeInternal
        {
            get
            {
                int middle = AbsoluteMiddleCp;
                // The code text lies between the start marker at _start and the middle marker.
                return _doc.text(_start + 1, middle);
            }
        }

        public ElementModel ContentsInternal
        {
            get
            {
                int contentStart = 0;
                // contentStart is always 0, so the contents run from just after the start marker
                // to the end marker at _end - 1, covering both code and result.
                return new ElementModel(contentStart + 1 + _start, _end - 1, this);
            }
        }

        public String ResultInternal
        {
            get
            {
                // get content of the field result
                int middle = AbsoluteMiddleCp;
                // The result lies between the middle marker and the end marker at _end - 1.
                return _doc.text(middle + 1, _end - 1);
            }
        }

        public virtual String Code
        {
            get
            {
                return CodeInternal;
            }
        }

        public ElementModel Contents
        {
            get
            {
                return ContentsInternal;
            }
        }

        public override ElementModel[] Children
        {
            get
            {
                ElementModel[] code = new ElementModel[0];
                // Code children are built only when at least one character sits between the start
                // marker and the middle marker.
                if (AbsoluteMiddleCp > _start + 1)
                {
                    code = new ElementModel(_start + 1, AbsoluteMiddleCp, this).InlineElements;
                }
                ElementModel[] result = new ElementModel[0];
                // Result children need at least one character before the end marker at _end - 1.
                // For example, _end 121 with middle 115 qualifies, but middle 119 does not.
                if (AbsoluteMiddleCp + 2 < _end)
                {
                    result = new ElementModel(AbsoluteMiddleCp + 1, _end - 1, this).InlineElements;
                }
                // Code children come first, then result children, in document order.
                ElementModel[] results = new ElementModel[code.Length + result.Length];
                for (int i = 0; i < code.Length; i++)
                {
                    results[i] = code[i];
                }
                for (int j = 0; j < result.Length; j++)
                {
                    results[code.Length + j] = result[j];
                }
                return results;
            }
        }

        public Field.FieldType Type
        {
            get
            {
                return Field.FieldType.findByValue(_group.FieldType);
            }
        }

        protected override int ViewSize
        {
            get
            {
                // Counts only the result characters. For example, middle 115 and _end 121 give 121
                // - 1 - 116 = 4.
                return _end - 1 - (AbsoluteMiddleCp + 1);
            }
        }

        public override Element.Type ElementType
        {
            get
            {
                return Element.Type.Field;
            }
        }

        private String Name
        {
            get
            {
                String code = CodeInternal;
                // The code is searched for a space from index 1, and the name is taken from two
                // characters past that space and trimmed. When no space is found, IndexOf returns
                // -1 and the substring starts at index 1.
                int space = code.IndexOf(" ", 1);
                String name = code.Substring(space + 2);
                return name.Trim();
            }
        }

        protected int AbsoluteMiddleCp
        {
            get
            {
                // Moves the group's middle position into this element's coordinates: its offset
                // from the group start is added to _start. For example, MiddleCp 15, StartCp 10
                // and _start 110 give 115.
                return _group.MiddleCp - _group.StartCp + _start;
            }
        }

        protected override FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
        {
            // Returns an empty list, so no character runs are reported as visible through this
            // element.
            return new FastMergeLinkedList<ElementModel>();
        }

        public override String prettyText()
        {
            return ResultInternal;
        }

        protected internal override FastMergeLinkedList<int> GetIgnoredCharacters()
        {
            FastMergeLinkedList<int> ignoredCharacters = new FastMergeLinkedList<int>();
            ignoredCharacters.Add(_start); // character 19 is the start of the field
            // The middle position is ignored only when a real middle node exists; otherwise
            // AbsoluteMiddleCp points at an ordinary character just before the end marker.
            if (_group.Middle != null)
            {
                ignoredCharacters.Add(AbsoluteMiddleCp);
            }
            ignoredCharacters.Add(_end - 1);
            ignoredCharacters.AddAll(base.GetIgnoredCharacters());
            return ignoredCharacters;
        }

        protected override int realIndexFromViewIndex(int index)
        {
            // View index 0 maps to the first result character, just after the middle marker.
            return AbsoluteMiddleCp + 1 + index;
        }

        //force update the field to fully specify the contents
        //we do not need to do DATE since that will automatically work...
        public void update()
        {
            // Only document variable fields are handled; any other type throws SystemException.
            if (Type == Field.FieldType.DocumentVar)
            {
                // The variable's value is looked up by the name parsed from the field code before
                // anything is changed.
                String contents = mDocument.getVariable(Name);

                initAll();
                // Insertion starts at the end position of the start descriptor.
                int start = _group.StartEndCp;
                {
                    mDocument.CharacterTable.dumpChpx("1");
                    int currentIndex = mDocument.CharacterTable.getChpxIndex(start);
                    mDocument.CharacterTable.dumpChpx("2");
                    start = _group.StartEndCp;


                    int index = currentIndex - 1;

                    index = mDocument.CharacterTable.getChpxIndex(start);

                    // Now insert the new contents
                    FieldDescriptor middleFd = new FieldDescriptor((sbyte)0x14, (sbyte)-1); //middle
                    // The middle node spans the separator character plus the variable text.
                    int newLength = contents.Length + "\u0014".Length;

                    FieldDescriptorNode middleFieldNode = new FieldDescriptorNode(start, start + newLength, middleFd);

                    // The middle node goes into the Fields list before any text is inserted, and
                    // insertMiddle throws unless exactly one existing node ends where it starts.
                    _group.insertMiddle(middleFieldNode);

                    // The separator is inserted first. The run index is then looked up again for
                    // the position after it before the variable text goes in.
                    insertAt(index, start, _parStart, _sectionStart, null, "\u0014");
                    mDocument.CharacterTable.dumpChpx("3");
                    start++;
                    index = mDocument.CharacterTable.getChpxIndex(start);
                    CharacterRunModel field = insertAt(index, start, _parStart, _sectionStart, null, contents);
                    mDocument.CharacterTable.dumpChpx("4");
                    // The inserted text run, the run at the looked-up index and the run after the
                    // original index each have their sprms cleared and rewritten with fixed
                    // values.
                    field.characterSprms.clear();
                    field.characterSprms.addSprm(unchecked((short)0x6816), 0x00676CC3);
                    CharacterRunModel middleF1 = mDocument.getCharacterRun(index);
                    middleF1.characterSprms.clear();
                    middleF1.characterSprms.addSprm(unchecked((short)0x6A03), (sbyte)0);
                    middleF1.characterSprms.addSprm(unchecked((short)0x6816), 0x00676CC3);
                    middleF1.characterSprms.addSprm(unchecked((short)0x0855), (sbyte)1);
                    // After this decrement, index + 2 refers to the run one after the originally
                    // looked-up index.
                    index--;
                    start += contents.Length;
                    CharacterRunModel field1 = mDocument.getCharacterRun(index + 2);
                    field1.characterSprms.clear();
                    field1.characterSprms.addSprm(unchecked((short)0x6A03), (sbyte)0);
                    field1.characterSprms.addSprm(unchecked((short)0x6816), 0x003C46FC);
                    field1.characterSprms.addSprm(unchecked((short)0x0855), (sbyte)1);

                }
            }
            else
            {
                throw new SystemException("Update is not supported for this field type: " + Type);
            }
        }
    }
}
