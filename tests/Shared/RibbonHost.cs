// Test helper for the two designer add-ins: RibbonHost plays the Office host's ribbon (it calls the callbacks named in
// the add-in's ribbon XML and dynamic menus, by exact name, on the UI thread); User plays the user at the modal
// dialogs (each answer names the dialog's title, fills its text boxes and presses a button).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Xunit;

namespace DesignerTests
{
    internal sealed class RibbonHost : IRibbonUI
    {
        internal static readonly string[] CallbackAttributes = { "onLoad", "onAction", "getEnabled", "getContent", "getImage" };
        private readonly object ribbon;
        private readonly Dictionary<string, XElement> controls = new Dictionary<string, XElement>();

        public RibbonHost(IRibbonExtensibility ribbon, string ribbonId)
        {
            this.ribbon = ribbon;
            CustomUI = XElement.Parse(ribbon.GetCustomUI(ribbonId));
            Add(CustomUI);
            Call((string)CustomUI.Attribute("onLoad"), this);
        }

        public XElement CustomUI { get; private set; }
        public int Invalidations { get; private set; }
        public string ActiveTab { get; private set; }

        public void Invalidate() { Invalidations++; }
        public void ActivateTab(string ControlID) { ActiveTab = ControlID; }

        /// <summary>Opens a dynamic menu: its content comes from getContent.</summary>
        public XElement Menu(string id)
        {
            XElement content = XElement.Parse((string)Call((string)controls[id].Attribute("getContent"), id));
            Add(content);
            return content;
        }

        public void Click(string id) { Call((string)controls[id].Attribute("onAction"), id); }

        public bool Enabled(string id) { return (bool)Call((string)controls[id].Attribute("getEnabled"), id); }

        /// <summary>The callback Office would find: a public method of that name taking the control (or, for onLoad, the ribbon).</summary>
        public static MethodInfo Callback(Type type, string name, bool onLoad = false)
        {
            return type.GetMethods().SingleOrDefault(m => m.Name == name && m.GetParameters().Length == 1 &&
                m.GetParameters()[0].ParameterType == (onLoad ? typeof(IRibbonUI) : typeof(IRibbonControl)));
        }

        private void Add(XElement xml)
        {
            foreach (XElement control in xml.DescendantsAndSelf().Where(c => c.Attribute("id") != null))
                controls[(string)control.Attribute("id")] = control;
        }

        private object Call(string name, object argument)
        {
            // Office runs callbacks on its UI thread, where async completions come back.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MethodInfo method = Callback(ribbon.GetType(), name, argument is IRibbonUI);
            Assert.True(method != null, "no callback " + name);
            try
            {
                return method.Invoke(ribbon, new[] { argument is string ? new Control((string)argument) : argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private sealed class Control : IRibbonControl
        {
            public Control(string id) { Id = id; }
            public string Id { get; private set; }
        }
    }

    internal sealed class User : IDisposable
    {
        private readonly Queue<string[]> answers = new Queue<string[]>();
        private readonly List<string> unexpected = new List<string>();
        private System.Windows.Forms.Timer timer;

        /// <summary>Texts fill the dialog's text boxes in order; "#n" picks item n of its list box (e.g. a file type).</summary>
        public void Answer(string title, string button, params string[] texts)
        {
            answers.Enqueue(new[] { title, button }.Concat(texts).ToArray());
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialog();
                timer.Start();
            }
        }

        private void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            if (answers.Count == 0 || !dialog.Text.StartsWith(answers.Peek()[0]))
            {
                unexpected.Add(dialog.Text);
                dialog.BeginInvoke((Action)dialog.Close);
                return;
            }
            string[] answer = answers.Dequeue();
            var controls = All(dialog).Where(c => c.Visible && c.Enabled).ToList();
            var boxes = controls.Where(c => c is TextBox && !((TextBox)c).ReadOnly || c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).ToList();
            var lists = controls.Where(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList).Cast<ComboBox>().ToList();
            int box = 0;
            foreach (string text in answer.Skip(2))
            {
                if (text.StartsWith("#"))
                    lists[0].SelectedIndex = int.Parse(text.Substring(1));
                else
                    boxes[box++].Text = text;
            }
            Button button = controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer[1]);
            // Pressed after this tick, so a dialog the button opens gets its own answer.
            dialog.BeginInvoke((Action)button.PerformClick);
        }

        /// <summary>Runs the UI thread's messages until done (async server calls complete there).</summary>
        public void Wait(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        public void Dispose()
        {
            if (timer != null)
                timer.Dispose();
            Assert.Empty(unexpected);
            Assert.Empty(answers.Select(a => a[0]));
        }

        private static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "designer-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
