using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RalraRa.DesignerShared.Forms.Interfaces;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms.CustomControls
{
    /// <summary>
    /// A multi-value parameter: every selected valid value is one parameter value.
    /// </summary>
    public class SsrsListBox : ListBox, ISsrsControl
    {
        private readonly SsrsControlValues _values = new SsrsControlValues();
        private ReportParameter _reportParameter;

        public SsrsListBox(ReportParameter reportParameter)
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
            return SsrsControlValues.ForExecution(_reportParameter, SelectedItems.OfType<ValidValue>());
        }

        public IEnumerable<ParameterValue> GetSsrsParameterValues()
        {
            return SsrsControlValues.ForSsrs(_reportParameter, SelectedItems.OfType<ValidValue>());
        }
    }
}
