// Stands in for the Office core library (office.dll, namespace Microsoft.Office.Core): the ribbon
// interfaces the Office host hands to an add-in. Excel and Word play the host; this holds only the
// members the add-ins call.
namespace Microsoft.Office.Core
{
    /// <summary>The host asks the add-in for its ribbon XML.</summary>
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>The loaded ribbon, handed to the onLoad callback.</summary>
    public interface IRibbonUI
    {
        void Invalidate();
        void ActivateTab(string ControlID);
    }

    /// <summary>The control whose callback the host runs.</summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }
}
