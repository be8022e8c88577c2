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
        private readonly SsrsControlValues _values = new SsrsControlValues();
        private ReportParameter _reportParameter;

        public SsrsComboBox(ReportParameter reportParameter)
        {
            DisplayMemberPath = "Label";
            ReportParameter = reportParameter;
        }

        public ReportParameter ReportParameter
        {
            get { return _reportParameter; }
            set
            {
                _reportParameter = value;
                ItemsSource = value.ValidValues;
            }
        }

        public bool HasDependentControls
        {
            get { return _values.DependentControls.Any(); }
        }

        public IEnumerable<ISsrsControl> DependentControls
        {
            get { return _values.DependentControls; }
        }

        public void AddDependentControl(ISsrsControl control)
        {
            _values.Add(control);
        }

        public IEnumerable<executionService.ParameterValue> GetExecutionParameterValues()
        {
            return SsrsControlValues.ForExecution(_reportParameter, Chosen());
        }

        public IEnumerable<ParameterValue> GetSsrsParameterValues()
        {
            return SsrsControlValues.ForSsrs(_reportParameter, Chosen());
        }

        private IEnumerable<ValidValue> Chosen()
        {
            var selected = SelectedItem as ValidValue;
            if (selected != null)
                return new[] { selected };
            if (IsEditable && !string.IsNullOrEmpty(Text))
                return new[] { SsrsControlValues.FromText(_reportParameter, Text) };
            return new ValidValue[0];
        }
    }
}
