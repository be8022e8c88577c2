using System;
using Microsoft.Office.Interop.Excel;

namespace ExcelDesigner.Net
{
    /// <summary>
    /// Excel has no after-close event, so a close is inferred from a before-close request followed by a drop in
    /// the open workbook count (the Excel twin of the Word add-in's DocumentClosedMonitor).
    /// </summary>
    public sealed class WorkbookClosedMonitor
    {
        public event EventHandler<WorkbookClosedEventArgs> WorkbookClosed;

        private string pendingName;
        private int pendingCount;

        public WorkbookClosedMonitor(Application application)
        {
            Application = application;
            Application.WorkbookBeforeClose += Application_WorkbookBeforeClose;
            Application.WorkbookActivate += Application_WorkbookActivate;
            Application.WorkbookDeactivate += Application_WorkbookDeactivate;
        }

        public Application Application { get; private set; }

        private void Application_WorkbookBeforeClose(Workbook wb, ref bool cancel)
        {
            pendingName = cancel ? null : wb.Name;
            pendingCount = Application.Workbooks.Count;
        }

        private void Application_WorkbookDeactivate(Workbook wb)
        {
            // The last workbook going away activates no other, so its close is reported here.
            if (pendingName == wb.Name && Application.Workbooks.Count == 1)
            {
                pendingName = null;
                OnWorkbookClosed(new WorkbookClosedEventArgs(wb.Name));
            }
        }

        private void Application_WorkbookActivate(Workbook wb)
        {
            string name = pendingName;
            pendingName = null;
            if (name != null && Application.Workbooks.Count < pendingCount)
            {
                OnWorkbookClosed(new WorkbookClosedEventArgs(name));
            }
        }

        private void OnWorkbookClosed(WorkbookClosedEventArgs e)
        {
            if (WorkbookClosed != null)
            {
                WorkbookClosed(this, e);
            }
        }
    }
}
