using System.Collections.Generic;
using System.Linq;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms.Interfaces
{
    /// <summary>
    /// An input control of the parameter dialog: it shows one report parameter and gives its
    /// chosen values; a parent control knows the controls whose parameters depend on it.
    /// </summary>
    public interface ISsrsControl
    {
        /// <summary>Setting it (after a refresh from the server) rebuilds the choices.</summary>
        ReportParameter ReportParameter { get; set; }

        bool HasDependentControls { get; }

        IEnumerable<ISsrsControl> DependentControls { get; }

        void AddDependentControl(ISsrsControl control);

        /// <summary>The chosen values; SsrsControlExtensions gives them as the services' parameter values.</summary>
        IEnumerable<ValidValue> ChosenValues();
    }

    /// <summary>The mapping of a parameter control's chosen values to the two services' parameter values.</summary>
    internal static class SsrsControlExtensions
    {
        internal static IEnumerable<executionService.ParameterValue> GetExecutionParameterValues(this ISsrsControl control)
        {
            return control.ChosenValues().Select(v => new executionService.ParameterValue { Name = control.ReportParameter.Name, Value = v.Value, Label = v.Label }).ToList();
        }

        internal static IEnumerable<ParameterValue> GetSsrsParameterValues(this ISsrsControl control)
        {
            return control.ChosenValues().Select(v => new ParameterValue { Name = control.ReportParameter.Name, Value = v.Value, Label = v.Label }).ToList();
        }
    }
}
