using System.Linq;

namespace RalraRa.DesignerShared.ssrsService
{
    /// <summary>
    /// The designer's additions to the report server's parameter type.
    /// </summary>
    public static class ReportParameterExtensions
    {
        /// <summary>The valid value with this value, or null.</summary>
        public static ValidValue RetrieveValidValue(this ReportParameter reportParameter, string value)
        {
            return reportParameter.ValidValues == null ? null : reportParameter.ValidValues.FirstOrDefault(v => v.Value == value);
        }
    }
}
