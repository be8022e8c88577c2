using System.Collections.Generic;
using System.Linq;
using RalraRa.DesignerShared.Forms.Interfaces;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms.CustomControls
{
    /// <summary>
    /// What the three parameter controls share: their dependents and the mapping of chosen
    /// values to the two services' parameter values.
    /// </summary>
    internal class SsrsControlValues
    {
        private readonly List<ISsrsControl> _dependentControls = new List<ISsrsControl>();

        internal IEnumerable<ISsrsControl> DependentControls
        {
            get { return _dependentControls; }
        }

        internal void Add(ISsrsControl control)
        {
            _dependentControls.Add(control);
        }

        internal static IEnumerable<executionService.ParameterValue> ForExecution(ReportParameter parameter, IEnumerable<ValidValue> values)
        {
            return values.Select(v => new executionService.ParameterValue { Name = parameter.Name, Value = v.Value, Label = v.Label }).ToList();
        }

        internal static IEnumerable<ParameterValue> ForSsrs(ReportParameter parameter, IEnumerable<ValidValue> values)
        {
            return values.Select(v => new ParameterValue { Name = parameter.Name, Value = v.Value, Label = v.Label }).ToList();
        }

        /// <summary>A typed text is one of the valid values when its label or value matches.</summary>
        internal static ValidValue FromText(ReportParameter parameter, string text)
        {
            ValidValue known = parameter.ValidValues == null ? null : parameter.ValidValues.FirstOrDefault(v => v.Label == text || v.Value == text);
            return known ?? new ValidValue { Label = text, Value = text };
        }
    }
}
