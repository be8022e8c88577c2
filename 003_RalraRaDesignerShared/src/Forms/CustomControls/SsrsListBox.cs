/*
 * Shows a parameter's valid values by Label and gives the selected ones as its values. An empty
 * selection gives no values. Dependent controls are only stored and handed out.
 */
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
        private readonly List<ISsrsControl> _dependentControls = new List<ISsrsControl>();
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
                // Setting a refreshed parameter replaces the listed choices with its valid values.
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
            // OfType is lazy, so the selection is read when the sequence is enumerated; the
            // SsrsControlExtensions mappers fix it with ToList.
            return SelectedItems.OfType<ValidValue>();
        }
    }
}
