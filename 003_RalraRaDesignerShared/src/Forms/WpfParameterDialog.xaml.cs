/*
 * Shows one label and one input control per prompted report parameter in a grid and refreshes
 * dependent parameters from the report server. InitializeParameterList records each control by
 * parameter name and links it to the controls of the parameters it depends on. A user's selection
 * change on a control with dependents sends the values of all controls in an async
 * GetReportParameters call. The completion handler then hands the returned definitions to that
 * control's direct dependents. ExecutionParameters gathers the values from every input control on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RalraRa.DesignerShared.Forms.Interfaces;
using RalraRa.DesignerShared.ssrsService;
using log4net.Core;

namespace RalraRa.DesignerShared.Forms
{
    public partial class WpfParameterDialog : Window
	{
		private const Int32 MARGIN = 5;
        private ssrsService.ReportingService2005 _ssrsService;
        private readonly ReportParameter[] _reportParameters;
		private readonly ControlFactory _controlFactory;
        private ISsrsControl _lastChangedParentControl;
        /// <summary>
        /// True from HandlePreviewMouseDown until the next server completion; selection changes
        /// made while it is false start no refresh.
        /// </summary>
        private bool _userChangedSelection;
        /// <summary>
        /// Maps parameter name to its input control; only prompted parameters get an entry, so
        /// non-prompted ones are never linked as parent or child.
        /// </summary>
        private readonly Dictionary<string, ISsrsControl> _parameterNamesToControls = new Dictionary<string, ISsrsControl>();

        public executionService.ParameterValue[] ExecutionParameters
        {
            get { return WriteExecutionParameters(); }
        }

        public string ReportPreviewPath { get; private set; }

        public WpfParameterDialog(ReportingService2005 ssrsService, ReportParameter[] reportParameters, string reportPreviewPath)
        {
            _ssrsService = ssrsService;
            // Removed again in BeforeClose, so the service stops calling into this window once it
            // closes.
            _ssrsService.GetReportParametersCompleted += SsrsService_GetReportParametersCompleted;
            
            ReportPreviewPath = reportPreviewPath;
            _reportParameters = reportParameters;
            _controlFactory = new ControlFactory(this);

            Closing += BeforeClose;

            // Must run before InitializeParameterList, which adds rows and children to the
            // ParametersList grid that InitializeComponent creates.
            InitializeComponent();
            InitializeParameterList();
        }

        void InitializeParameterList()
		{
			for (Int32 i = 0; i < _reportParameters.Length; ++i)
			{
				ReportParameter reportParameter = _reportParameters[i];

				// Non-prompted parameters get no row, so rows stay contiguous: with A prompted, B
				// hidden and C prompted, C lands in row 1.
				if (reportParameter.PromptUser)
				{
					ParametersList.RowDefinitions.Add(new RowDefinition());
					Int32 row = ParametersList.RowDefinitions.Count - 1;

					TextBlock textBlock = _controlFactory.MakeControlLabel(reportParameter);
					textBlock.SetValue(Grid.ColumnProperty, 0);
					textBlock.SetValue(Grid.RowProperty, row);
					textBlock.Margin = new Thickness(MARGIN);
					ParametersList.Children.Add(textBlock);

					Control parameterControl = _controlFactory.MakeControl(reportParameter);
					parameterControl.SetValue(Grid.ColumnProperty, 1);
					parameterControl.SetValue(Grid.RowProperty, row);
					parameterControl.Margin = new Thickness(MARGIN);
					ParametersList.Children.Add(parameterControl);

                    // The cast requires the factory to return a control implementing ISsrsControl;
                    // a repeated parameter name replaces the earlier entry.
                    _parameterNamesToControls[reportParameter.Name] = (ISsrsControl)parameterControl;
				}

			    // Runs in array order, so a dependency is linked only if the parent's control
			    // already exists, that is, the parent comes earlier in the array.
			    AssignParameterDependencies(reportParameter);
			}
		}

        void AssignParameterDependencies(ReportParameter reportParameter)
		{
            ISsrsControl child;
            if (reportParameter.Dependencies != null && _parameterNamesToControls.TryGetValue(reportParameter.Name, out child))
            {
                foreach (var parentName in reportParameter.Dependencies)
                {
                    ISsrsControl parent;
                    if (_parameterNamesToControls.TryGetValue(parentName, out parent))
                    {
                        parent.AddDependentControl(child);
                    }
                }
            }
		}

        internal void HandlePreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _userChangedSelection = true;
        }

        internal void HandleControlUserSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((ISsrsControl)sender).HasDependentControls && _userChangedSelection)
            {
                _lastChangedParentControl = (ISsrsControl)sender;
                var parameterValues = WriteSsrsParameters();
                var historyId = (string)null;
                var forRendering = true;
                var credentials = (DataSourceCredentials[])null;

                _ssrsService.GetReportParametersAsync(ReportPreviewPath, historyId, forRendering, parameterValues, credentials);
            }
        }

        void SsrsService_GetReportParametersCompleted(object sender, GetReportParametersCompletedEventArgs e)
        {
            // Cleared before the error check, so a failed request also stops further refreshes
            // until the next mouse-down.
            _userChangedSelection = false;

            if (e.Error != null)
            {
                Logger.DisplayAndLog(new Exception("Was unable to update dependent parameters", e.Error), Level.Error);
                return;
            }            
            
            var updatedParameters = e.Result;
            // Only direct dependents of the last changed parent are matched by name: if Country
            // feeds City and City feeds Street, changing Country replaces City's definition but
            // not Street's.
            foreach (var dependentControl in _lastChangedParentControl.DependentControls)
            {
                var dependentControlName = dependentControl.ReportParameter.Name;
                foreach (var updatedParameter in updatedParameters)
                {
                    if (updatedParameter.Name == dependentControlName)
                    {
                        dependentControl.ReportParameter = updatedParameter;
                        break;
                    }
                }
            }            
            
        }

        internal void OkButton_Click(object sender, RoutedEventArgs routedEventArgs)
		{
			DialogResult = true;
			Close();
		}

		internal void CancelButton_Click(object sender, RoutedEventArgs routedEventArgs)
		{
			DialogResult = false;
			Close();
		}

        private void BeforeClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _ssrsService.GetReportParametersCompleted -= SsrsService_GetReportParametersCompleted;
        }

        /// <summary>
        /// TextBlock labels derive from FrameworkElement, not Control, so OfType&lt;Control&gt;
        /// skips them and the cast only sees the input controls.
        /// </summary>
        private executionService.ParameterValue[] WriteExecutionParameters()
        {
            var pList = new List<executionService.ParameterValue>();
            var users = ParametersList.Children.OfType<Control>();
            foreach (var user in users)
            {
                var values = ((ISsrsControl)user).GetExecutionParameterValues();
                pList.AddRange(values);
            }
            return pList.ToArray();
        }

        private ParameterValue[] WriteSsrsParameters()
        {
            var pList = new List<ParameterValue>();
            var users = ParametersList.Children.OfType<Control>();
            foreach (var user in users)
            {
                var values = ((ISsrsControl)user).GetSsrsParameterValues();
                pList.AddRange(values);
            }
            return pList.ToArray();
        }

    }
}
