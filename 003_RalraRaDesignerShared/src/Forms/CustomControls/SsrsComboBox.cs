/*
 * Shows one report parameter's valid values by their Label. ChosenValues turns the selection, or
 * typed text when the box is editable, into at most one value. Dependent controls are only stored
 * here and handed out to the code that walks them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalraRa.DesignerShared.Forms.Interfaces;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms.CustomControls
{
    /// <summary>
    /// A single-value parameter: its valid values to choose from, or a typed value when editable.
    /// </summary>
    public class SsrsComboBox : ComboBox, ISsrsControl
    {
        private readonly List<ISsrsControl> _dependentControls = new List<ISsrsControl>();
        private ReportParameter _reportParameter;

        public SsrsComboBox(ReportParameter reportParameter)
        {
            DisplayMemberPath = "Label";
            // Assigning through the property fills ItemsSource from the start.
            ReportParameter = reportParameter;
        }

        public ReportParameter ReportParameter
        {
            get { return _reportParameter; }
            set
            {
                _reportParameter = value;
                // A refreshed parameter replaces the choices with its own valid values.
                ItemsSource = value.ValidValues;
            }
        }

        public bool HasDependentControls
        {
            get { return _dependentControls.Any(); }
        }

        public IEnumerable<ISsrsControl> DependentControls
        {
            get { return _dependentControls; }
        }

        public void AddDependentControl(ISsrsControl control)
        {
            _dependentControls.Add(control);
        }

        public IEnumerable<ValidValue> ChosenValues()
        {
            // A selected item wins over typed text. Typed text counts only when the box is
            // editable and the text is not empty, and otherwise no value is given.
            var selected = SelectedItem as ValidValue;
            if (selected != null)
                return new[] { selected };
            if (IsEditable && !string.IsNullOrEmpty(Text))
                return new[] { FromText(_reportParameter, Text) };
            return new ValidValue[0];
        }

        /// <summary>A typed text is one of the valid values when its label or value matches.</summary>
        private static ValidValue FromText(ReportParameter parameter, string text)
        {
            // The match is exact and case-sensitive. With a valid value of Label "North" and Value
            // "1", typing "North" or "1" gives that pair; typing "South" gives Label and Value
            // "South".
            ValidValue known = parameter.ValidValues == null ? null : parameter.ValidValues.FirstOrDefault(v => v.Label == text || v.Value == text);
            return known ?? new ValidValue { Label = text, Value = text };
        }
    }
}
