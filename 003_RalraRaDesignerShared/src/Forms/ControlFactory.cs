/*
 * Builds the WPF label and input control for each report parameter shown in a WpfParameterDialog.
 * MakeControl chooses a control by parameter type: a fixed True/False combo box for Boolean, a
 * date picker for DateTime, and, for Float, Integer and String, a multi-select list box or an
 * editable combo box depending on MultiValue. Each control receives the parameter's default values
 * first and is only then wired to the dialog's selection-changed and preview-mouse-down handlers,
 * so applying defaults does not reach those handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RalraRa.DesignerShared.Forms.CustomControls;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared.Forms
{
    class ControlFactory
    {
        /// <summary>
        /// The owning dialog; every control built here routes its events to handlers on it.
        /// </summary>
        readonly WpfParameterDialog _wpfParameterDialog;

        internal ControlFactory(WpfParameterDialog wpfParameterDialog)
        {
            _wpfParameterDialog = wpfParameterDialog;
        }

        /// <summary>
        /// Shows the prompt, falling back to the parameter name when the prompt is null or empty.
        /// </summary>
        internal TextBlock MakeControlLabel(ReportParameter reportParameter)
        {
            TextBlock label = new TextBlock();
            if (string.IsNullOrEmpty(reportParameter.Prompt))
            {
                label.Text = reportParameter.Name;
            }
            else
            {
                label.Text = reportParameter.Prompt;    
            }
            
            return label;
        }

        internal Control MakeControl(ReportParameter reportParameter)
        {
            Control ssrsControl = null;

            // Types not listed here leave the result null, so callers must handle a missing
            // control.
            switch (reportParameter.Type)
            {
                case ParameterTypeEnum.Boolean : 
                    ssrsControl = BuildBooleanParameterControl(reportParameter);
                    break;
                case ParameterTypeEnum.DateTime : 
                    ssrsControl = BuildDateTimeParameterControl(reportParameter);
                    break;
                case ParameterTypeEnum.Float : 
                    ssrsControl = BuildFloatParameterControl(reportParameter);
                    break;
                case ParameterTypeEnum.Integer : 
                    ssrsControl = BuildIntegerParameterControl(reportParameter);
                    break;
                case ParameterTypeEnum.String : 
                    ssrsControl = BuildStringParameterControl(reportParameter);
                    break;
            }

            return ssrsControl;
        }

        #region BuildParameterControlByType

        private SsrsComboBox BuildBooleanParameterControl(ReportParameter reportParameter)
        {
            //bool values are hardcoded to these 2 entries
            reportParameter.ValidValues = new[]
            {
                new ValidValue
                {
                    Label = "True",
                    Value = "true"
                },
                new ValidValue
                {
                    Label = "False",
                    Value = "false"
                }
            }; 
            
            SsrsComboBox booleanComboBox = CreateComboBox(reportParameter);
            // CreateComboBox sets IsEditable to true, so this override must come after it to keep
            // Boolean input limited to the two entries.
            booleanComboBox.IsEditable = false;
            return booleanComboBox;
        }

        private Control BuildDateTimeParameterControl(ReportParameter reportParameter)
        {
            var datePicker = new SsrsDatePicker(reportParameter);
            SetDatePickerDefaultValue(reportParameter, datePicker);
            datePicker.SelectedDateChanged += _wpfParameterDialog.HandleControlUserSelectionChanged;
            datePicker.PreviewMouseDown += _wpfParameterDialog.HandlePreviewMouseDown;
            return datePicker;
        }

        private Control BuildFloatParameterControl(ReportParameter reportParameter)
        {
            return FilterSingleOrMultiSelectControl(reportParameter);
        }

        private Control BuildIntegerParameterControl(ReportParameter reportParameter)
        {
            return FilterSingleOrMultiSelectControl(reportParameter);
        }

        private Control BuildStringParameterControl(ReportParameter reportParameter)
        {
            return FilterSingleOrMultiSelectControl(reportParameter);
        }

        private Control FilterSingleOrMultiSelectControl(ReportParameter reportParameter)
        {
            // A MultiValue parameter gets a list box; a single-value parameter gets an editable
            // combo box.
            if (reportParameter.MultiValue)
            {
                return CreateListBox(reportParameter);
            }
            return CreateComboBox(reportParameter);
        }

        private SsrsComboBox CreateComboBox(ReportParameter reportParameter)
        {
            var comboBox = new SsrsComboBox(reportParameter);
            SetComboBoxDefaultValue(reportParameter, comboBox);
            comboBox.IsEditable = true;
            comboBox.SelectionChanged +=_wpfParameterDialog.HandleControlUserSelectionChanged;
            comboBox.PreviewMouseDown += _wpfParameterDialog.HandlePreviewMouseDown;
            return comboBox;
        }

        private SsrsListBox CreateListBox(ReportParameter reportParameter)
        {
            var listBox = new SsrsListBox(reportParameter);
            // Extended selection lets the user pick several items with Shift and Ctrl.
            listBox.SelectionMode = SelectionMode.Extended;
            SetListBoxDefaultValue(reportParameter, listBox);
            listBox.SelectionChanged += _wpfParameterDialog.HandleControlUserSelectionChanged;
            listBox.PreviewMouseDown += _wpfParameterDialog.HandlePreviewMouseDown;
            return listBox;
        }


        private void SetComboBoxDefaultValue(ReportParameter reportParameter, SsrsComboBox comboBox)
        {
            if (DoesNotHaveDefaultValues(reportParameter))
                return;
            // Only the first default applies, since a combo box shows a single value; a null
            // default is applied only when the parameter is Nullable.
            var value = reportParameter.DefaultValues[0];
            if (value == null && !reportParameter.Nullable)
                return;
            comboBox.Text = value;
        }

        private void SetListBoxDefaultValue(ReportParameter reportParameter, SsrsListBox listBox)
        {
            if (DoesNotHaveDefaultValues(reportParameter))
                return;
            // Every default is selected: each is mapped to its ValidValue through
            // RetrieveValidValue before being added to SelectedItems, and nulls are skipped unless
            // the parameter is Nullable.
            foreach (var defaultValue in reportParameter.DefaultValues)
            {
                if (defaultValue == null && !reportParameter.Nullable)
                    continue;
                var validValue = reportParameter.RetrieveValidValue(defaultValue);
                listBox.SelectedItems.Add(validValue);
            }
        }

        private void SetDatePickerDefaultValue(ReportParameter reportParameter, DatePicker datePicker)
        {
            if (DoesNotHaveDefaultValues(reportParameter))
                return;
            var value = reportParameter.DefaultValues[0];
            if (value == null && !reportParameter.Nullable)
                return;
            // DatePicker parses this string as a date, so the default must be in a form it can
            // read.
            datePicker.Text = value;
        }

        private bool DoesNotHaveDefaultValues(ReportParameter reportParameter)
        {
            // A null array and an empty one are treated alike, so callers can read element 0
            // afterward without a range error.
            return reportParameter.DefaultValues == null || reportParameter.DefaultValues.Length == 0;
        }

        #endregion
    }
}
