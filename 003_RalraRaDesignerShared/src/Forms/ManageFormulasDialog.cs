/*
 * Edits the report's Formulas list in place. The list view mirrors that list row by row, so a
 * selected row's index is also the formula's index. Add, Edit and double-click open a modal
 * FormulaEditor that passes the typed name and value to AddFormula or EditFormula. Those methods
 * validate the input, change the list, set AreFormulasChanged and refill the view, returning an
 * error text for the editor to show. Delete asks first, then removes by index. Closing the dialog
 * undoes nothing, because every change is already in the report.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalraRa.DesignerShared.Rdl;
using RalraRa.DesignerShared.Utilities;

namespace RalraRa.DesignerShared.Forms
{
    /// <summary>
    /// Adds, edits and deletes the report's formulas; each change goes straight into the report's
    /// formula list.
    /// </summary>
    public class ManageFormulasDialog : DialogForm
    {
        private readonly RdlBaseFile _rdl;
        private readonly ListView _list;

        public ManageFormulasDialog(RdlBaseFile rdl)
            : base("Manage Formulas", 460, 260)
        {
            _rdl = rdl;

            // MultiSelect off keeps SelectedIndices to at most one entry. HideSelection off keeps
            // the row highlighted while the editor has focus.
            _list = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false,
                Location = new Point(12, 12),
                Size = new Size(350, 236)
            };
            _list.Columns.Add("Name", 120);
            _list.Columns.Add("Value", 225);
            _list.DoubleClick += (s, e) => EditSelected();

            var add = new Button { Text = "Add...", Location = new Point(373, 12), Size = new Size(75, 23) };
            var edit = new Button { Text = "Edit...", Location = new Point(373, 41), Size = new Size(75, 23) };
            var delete = new Button { Text = "Delete", Location = new Point(373, 70), Size = new Size(75, 23) };
            // Close carries DialogResult.OK and is also the cancel button, so the dialog always
            // ends with OK.
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(373, 225), Size = new Size(75, 23) };
            add.Click += (s, e) => AddNew();
            edit.Click += (s, e) => EditSelected();
            delete.Click += (s, e) => DeleteSelected();

            Controls.AddRange(new Control[] { _list, add, edit, delete, close });
            AcceptButton = close;
            CancelButton = close;
            FillList();
        }

        /// <summary>
        /// True once a formula was added, changed or deleted.
        /// </summary>
        public bool AreFormulasChanged { get; private set; }

        private void FillList()
        {
            // Rebuilds every row from Formulas, keeping row i equal to Formulas[i], which
            // EditSelected and DeleteSelected rely on.
            _list.Items.Clear();
            foreach (Formula formula in _rdl.Formulas)
            {
                _list.Items.Add(new ListViewItem(new[] { formula.Name, formula.Value }));
            }
        }

        private void AddNew()
        {
            RunEditor("Add Formula", "", "", (name, value) => AddFormula(name, value));
        }

        private void EditSelected()
        {
            if (_list.SelectedIndices.Count == 0)
                return;
            // The index is captured when the editor opens; because the editor is modal, the list
            // cannot change in between.
            int index = _list.SelectedIndices[0];
            Formula formula = _rdl.Formulas[index];
            RunEditor("Edit Formula", formula.Name, formula.Value, (name, value) => EditFormula(index, name, value));
        }

        private void DeleteSelected()
        {
            if (_list.SelectedIndices.Count == 0)
                return;
            int index = _list.SelectedIndices[0];
            if (MessageBox.Show("Delete the formula '" + _rdl.Formulas[index].Name + "'?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DeleteFormula(index);
            }
        }

        private void RunEditor(string title, string name, string value, Func<string, string, string> apply)
        {
            // apply runs on each OK click, and the editor stays open until it returns null.
            using (var editor = new FormulaEditor(title, name, value, apply))
            {
                editor.ShowDialog(this);
            }
        }

        /// <summary>Returns null when added, else why not.</summary>
        internal string AddFormula(string name, string value)
        {
            // An index of -1 matches no formula, so every existing name counts in the duplicate
            // check.
            string error = Validate(name, value, -1);
            if (error != null)
                return error;
            // The new formula is appended, so it becomes the last row after the refill.
            _rdl.Formulas.Add(new Formula(name, value));
            AreFormulasChanged = true;
            FillList();
            return null;
        }

        /// <summary>Returns null when changed (or left as it was), else why not.</summary>
        internal string EditFormula(int index, string name, string value)
        {
            // Passing the formula's own index leaves its current name out of the duplicate check,
            // so renaming "Total" to "TOTAL" is allowed.
            string error = Validate(name, value, index);
            if (error != null)
                return error;
            Formula formula = _rdl.Formulas[index];
            // Pressing OK with nothing changed returns null without setting AreFormulasChanged.
            if (formula.Name != name || formula.Value != value)
            {
                formula.Name = name;
                formula.Value = value;
                AreFormulasChanged = true;
                FillList();
            }
            return null;
        }

        internal void DeleteFormula(int index)
        {
            // No confirmation is asked here; DeleteSelected asks before calling this.
            _rdl.Formulas.RemoveAt(index);
            AreFormulasChanged = true;
            FillList();
        }

        /// <summary>
        /// A name goes into the marker "%%=RS_FORMULA.name": it starts with a letter, holds only
        /// letters, digits and '_', and is not used by another formula (ignoring case).
        /// </summary>
        private string Validate(string name, string value, int index)
        {
            // "Tax_1" passes, "1Tax" fails on its first character, and "Tax rate" fails on the
            // space. char.IsLetter also accepts non-ASCII letters.
            if (StringUtilities.IsBlank(name) || !char.IsLetter(name[0]) || !name.All(c => c == '_' || char.IsLetterOrDigit(c)))
                return "Please enter a valid name.  Valid names start with a letter and contain only letters, numbers, and the '_' symbol.";
            // The position filter skips the edited formula itself, and the name comparison ignores
            // case.
            if (_rdl.Formulas.Where((f, i) => i != index).Any(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)))
                return "A formula with that name already exists.  Please choose a different name.";
            return null;
        }

        internal class FormulaEditor : DialogForm
        {
            internal FormulaEditor(string title, string name, string value, Func<string, string, string> apply)
                : base(title, 380, 150)
            {
                // Centred on the owning dialog instead of the screen, because it is shown with
                // ManageFormulasDialog as its owner.
                StartPosition = FormStartPosition.CenterParent;

                var nameLabel = new Label { Text = "Name:", Location = new Point(12, 15), Size = new Size(60, 20) };
                var nameBox = new TextBox { Text = name, Location = new Point(80, 12), Size = new Size(288, 20) };
                var valueLabel = new Label { Text = "Value:", Location = new Point(12, 45), Size = new Size(60, 20) };
                var valueBox = new TextBox { Text = value, Location = new Point(80, 42), Size = new Size(288, 20) };
                var error = new Label { ForeColor = Color.Red, Location = new Point(12, 70), Size = new Size(356, 36) };
                var ok = new Button { Text = "OK", Location = new Point(212, 115), Size = new Size(75, 23) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(293, 115), Size = new Size(75, 23) };
                // OK has no DialogResult of its own, so the editor closes only when apply accepts
                // the input; any other result is shown in the red label.
                ok.Click += (s, e) =>
                {
                    // A null result becomes an empty text, so a zero length means the change was
                    // applied.
                    error.Text = apply(nameBox.Text, valueBox.Text) ?? "";
                    if (error.Text.Length == 0)
                        DialogResult = DialogResult.OK;
                };

                Controls.AddRange(new Control[] { nameLabel, nameBox, valueLabel, valueBox, error, ok, cancel });
                AcceptButton = ok;
                CancelButton = cancel;
            }
        }
    }
}
