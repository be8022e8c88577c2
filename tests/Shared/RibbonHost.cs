// Test helper for the two designer add-ins: RibbonHost plays the Office host's ribbon (it calls the callbacks named in
// the add-in's ribbon XML and dynamic menus, by exact name, on the UI thread, through the host examples' RibbonWindow,
// linked in with their User, who answers the modal dialogs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using HostExamples;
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
            Assert.True(RibbonWindow.Callback(ribbon.GetType(), name, argument is IRibbonUI) != null, "no callback " + name);
            try
            {
                return RibbonWindow.Call(ribbon, name, argument);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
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
