using System.Collections.Generic;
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

        IEnumerable<executionService.ParameterValue> GetExecutionParameterValues();

        IEnumerable<ParameterValue> GetSsrsParameterValues();
    }
}
