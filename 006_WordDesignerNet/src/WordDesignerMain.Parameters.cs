using System.Runtime.CompilerServices;
using RalraRa.DesignerShared.Forms;
using RalraRa.DesignerShared.ssrsService;

namespace WordDesigner.Net
{
    public partial class WordDesignerMain
    {
        /// <summary>Asks for the report's parameters in the WPF window (kept apart, so it is compiled only when needed).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        partial void PromptParameters(ReportParameter[] parameters, string reportPath, ref RalraRa.DesignerShared.executionService.ParameterValue[] values)
        {
            var dialog = new WpfParameterDialog(SsrsService, parameters, reportPath);
            if (dialog.ShowDialog() == true)
            {
                values = dialog.ExecutionParameters;
            }
        }
    }
}
