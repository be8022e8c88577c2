/*
 * Holds a date parameter for the parameter dialog and turns the picked date into one parameter
 * value, or none. The shown code never reads the parameter's valid values.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using RalraRa.DesignerShared.Forms.Interfaces;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms.CustomControls
{
    /// <summary>
    /// A date parameter; the value goes to the server as yyyy-MM-dd.
    /// </summary>
    public class SsrsDatePicker : DatePicker, ISsrsControl
    {
        private readonly List<ISsrsControl> _dependentControls = new List<ISsrsControl>();

        public SsrsDatePicker(ReportParameter reportParameter)
        {
            ReportParameter = reportParameter;
        }

        /// <summary>
        /// This is a plain property, so unlike the combo and list boxes, setting it rebuilds
        /// nothing.
        /// </summary>
        public ReportParameter ReportParameter { get; set; }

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
            // When no date is picked, the parameter gets no value.
            if (!SelectedDate.HasValue)
                return new ValidValue[0];
            // The invariant culture keeps the value's digits and separators independent of the
            // user's settings, while the Label keeps the picker's displayed text.
            string value = SelectedDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return new[] { new ValidValue { Label = Text, Value = value } };
        }
    }
}
