// The Office host's ribbon, as the two host examples play it: reads the add-in's customUI XML, shows the buttons
// and menus of its tab in a window and calls the named callbacks (onLoad, onAction, getEnabled, getContent,
// getImage) on the add-in's ribbon object as Office does, by exact name. Run, Step and Menu serve both walk-throughs.
// The designer tests link this file for Callback, Call and User.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace HostExamples
{
    public class RibbonWindow : Form, IRibbonUI
    {
        private readonly IRibbonExtensibility ribbon;
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly Dictionary<string, ToolStripItem> items = new Dictionary<string, ToolStripItem>();
        private Func<string> show;
        public readonly TextBox Document = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9) };

        public RibbonWindow(string title, IRibbonExtensibility ribbon, string ribbonId)
        {
            this.ribbon = ribbon;
            Text = title;
            Size = new Size(1000, 500);
            XElement ui = XElement.Parse(ribbon.GetCustomUI(ribbonId));
            foreach (XElement group in ui.Descendants(ui.Name.Namespace + "group"))
            {
                strip.Items.Add(new ToolStripLabel("[" + (string)group.Attribute("label") + "]"));
                foreach (XElement control in group.Elements())
                    strip.Items.Add(Build(control));
            }
            Controls.Add(Document);
            Controls.Add(strip);
            Call((string)ui.Attribute("onLoad"), this);
            Invalidate();
        }

        /// <summary>Runs the window as the host's, showing what show returns after each ribbon refresh; unless "-i" is
        /// given, the walk-through starts once the window is shown.</summary>
        public static void Run(string title, IRibbonExtensibility ribbon, string ribbonId, Func<string> show, string[] args, Action<RibbonWindow> walkThrough)
        {
            var window = new RibbonWindow(title, ribbon, ribbonId) { show = show };
            window.Invalidated += (s, e) => window.Document.Text = show().Replace("\n", Environment.NewLine);
            if (!args.Contains("-i"))
                window.Shown += (s, e) => walkThrough(window);
            Application.Run(window);
        }

        public string ActiveTab { get; private set; }
        public event EventHandler Invalidated;

        private ToolStripItem Build(XElement control)
        {
            string id = (string)control.Attribute("id"), label = (string)control.Attribute("label") ?? id;
            ToolStripItem item;
            switch (control.Name.LocalName)
            {
                case "menuSeparator":
                    return new ToolStripSeparator();
                case "menu":
                    ToolStripDropDownItem menu = control.Parent.Name.LocalName == "group" ? (ToolStripDropDownItem)new ToolStripDropDownButton(label) : new ToolStripMenuItem(label);
                    foreach (XElement child in control.Elements())
                        menu.DropDownItems.Add(Build(child));
                    item = menu;
                    break;
                case "dynamicMenu":
                    var dynamicMenu = new ToolStripDropDownButton(label);
                    dynamicMenu.DropDownItems.Add(new ToolStripSeparator());
                    dynamicMenu.DropDownOpening += (s, e) => Fill(dynamicMenu, control);
                    item = dynamicMenu;
                    break;
                default:
                    item = control.Parent.Name.LocalName == "group" ? (ToolStripItem)new ToolStripButton(label) : new ToolStripMenuItem(label);
                    item.Click += (s, e) =>
                    {
                        try { Call((string)control.Attribute("onAction"), id); }
                        catch (TargetInvocationException error) { Console.WriteLine("  the add-in's {0} failed: {1}", (string)control.Attribute("onAction"), error.InnerException.Message); }
                    };
                    break;
            }
            if (control.Attribute("getImage") != null)
                item.Image = (Image)Call((string)control.Attribute("getImage"), id);
            if (control.Attribute("getEnabled") != null)
                item.Enabled = (bool)Call((string)control.Attribute("getEnabled"), id);
            item.Tag = control;
            if (id != null)
                items[id] = item;
            return item;
        }

        /// <summary>Asks the add-in for the menu's content (getContent), as Office does each time it opens.</summary>
        private void Fill(ToolStripDropDownButton menu, XElement control)
        {
            menu.DropDownItems.Clear();
            XElement content = XElement.Parse((string)Call((string)control.Attribute("getContent"), (string)control.Attribute("id")));
            foreach (XElement child in content.Elements())
                menu.DropDownItems.Add(Build(child));
        }

        private object Call(string callback, object argument)
        {
            return Call(ribbon, callback, argument);
        }

        /// <summary>The callback Office would find: a public method of that name taking the control (or, for onLoad, the ribbon).</summary>
        public static MethodInfo Callback(Type type, string name, bool onLoad = false)
        {
            return type.GetMethods().SingleOrDefault(m => m.Name == name && m.GetParameters().Length == 1 &&
                m.GetParameters()[0].ParameterType == (onLoad ? typeof(IRibbonUI) : typeof(IRibbonControl)));
        }

        /// <summary>Calls the callback as Office does: found by name on the object GetCustomUI came from.</summary>
        public static object Call(object ribbon, string callback, object argument)
        {
            MethodInfo method = Callback(ribbon.GetType(), callback, argument is IRibbonUI);
            return method.Invoke(ribbon, new[] { argument is string ? new RibbonControl((string)argument) : argument });
        }

        /// <summary>IRibbonUI.Invalidate: every getEnabled is asked again.</summary>
        public new void Invalidate()
        {
            foreach (ToolStripItem item in strip.Items)
            {
                var control = item.Tag as XElement;
                if (control != null && control.Attribute("getEnabled") != null)
                    item.Enabled = (bool)Call((string)control.Attribute("getEnabled"), (string)control.Attribute("id"));
            }
            if (Invalidated != null)
                Invalidated(this, EventArgs.Empty);
        }

        public void ActivateTab(string ControlID)
        {
            ActiveTab = ControlID;
        }

        /// <summary>What the user does: open a menu (and its submenus) or click a control, by id.</summary>
        public void Click(params string[] path)
        {
            foreach (string id in path)
            {
                ToolStripItem item = items[id];
                Console.WriteLine("  click {0} \"{1}\"{2}", id, item.Text, item.Enabled ? "" : " (disabled)");
                if (((XElement)item.Tag).Name.LocalName.EndsWith("enu"))
                    ((ToolStripDropDownItem)item).ShowDropDown();
                else
                    item.PerformClick();
            }
            foreach (ToolStripDropDownItem menu in items.Values.OfType<ToolStripDropDownItem>())
                menu.HideDropDown();
        }

        /// <summary>A step of the walk-through: its title, the clicks, then what the host shows.</summary>
        public void Step(string title, params string[] clicks)
        {
            Console.WriteLine("== " + title);
            Click(clicks);
            Console.WriteLine(show());
        }

        /// <summary>Opens the menu and gives its labels.</summary>
        public string Menu(string id)
        {
            Click(id);
            return MenuText(id);
        }

        /// <summary>The labels of a menu's items, as shown.</summary>
        public string MenuText(string id)
        {
            return string.Join(", ", ((ToolStripDropDownItem)items[id]).DropDownItems.Cast<ToolStripItem>().Where(i => !(i is ToolStripSeparator))
                .Select(i => ((XElement)i.Tag).Name.LocalName == "menu" ? i.Text + " (" + MenuText(((XElement)i.Tag).Attribute("id").Value) + ")" : i.Text));
        }

        private sealed class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id) { Id = id; }
            public string Id { get; private set; }
        }
    }

    /// <summary>
    /// The user at the modal dialogs of the walk-throughs and the designer tests: each answer names the dialog's title,
    /// fills its text boxes and presses a button. A dialog that was not expected is shown and closed with its default
    /// button; Dispose fails when one was shown or an answer was left.
    /// </summary>
    public sealed class User : IDisposable
    {
        private readonly Queue<string[]> answers = new Queue<string[]>();
        private readonly List<string> unexpected = new List<string>();
        private Timer timer;
        private readonly HashSet<Form> pressedDefault = new HashSet<Form>();

        /// <summary>Texts fill the dialog's text boxes in order; "#n" picks item n of its list box (e.g. a file type).</summary>
        public void Answer(string title, string button, params string[] texts)
        {
            answers.Enqueue(new[] { title, button }.Concat(texts).ToArray());
            if (timer != null)
                return;
            // Mono's file dialogs open on the desktop folder and refuse every file name while that folder is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // Made by the first answer, so it ticks on the thread that shows the dialogs.
            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                var buttons = All(dialog).OfType<Button>().ToList();
                if (answers.Count == 0 || !(dialog.Text == answers.Peek()[0] || answers.Peek()[0].Length > 0 && dialog.Text.StartsWith(answers.Peek()[0])))
                {
                    // A message box draws its text itself (Mono keeps it in msgbox_text).
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Console.WriteLine("  dialog \"{0}\" {1}: pressing {2}", dialog.Text,
                        message != null ? message.GetValue(dialog) : string.Join(" ", All(dialog).OfType<Label>().Select(l => l.Text)),
                        dialog.AcceptButton == null || pressedDefault.Contains(dialog) ? "Cancel" : ((Button)dialog.AcceptButton).Text);
                    unexpected.Add(dialog.Text);
                    // A dialog that stays open after its default button is closed.
                    if (dialog.AcceptButton != null && pressedDefault.Add(dialog))
                        dialog.BeginInvoke((Action)dialog.AcceptButton.PerformClick);
                    else
                        dialog.BeginInvoke((Action)dialog.Close);
                    return;
                }
                string[] answer = answers.Dequeue();
                var boxes = All(dialog).Where(c => c.Visible && c.Enabled && (c is TextBox && !((TextBox)c).ReadOnly || c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)).ToList();
                var lists = All(dialog).Where(c => c.Visible && c.Enabled && c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList).Cast<ComboBox>().ToList();
                int box = 0;
                foreach (string text in answer.Skip(2))
                {
                    if (text.StartsWith("#"))
                        lists[0].SelectedIndex = int.Parse(text.Substring(1));
                    else
                        boxes[box++].Text = text;
                }
                Console.WriteLine("  dialog \"{0}\": {1} [{2}]", dialog.Text, string.Join(" | ", answer.Skip(2)), answer[1]);
                // Pressed after this tick, so a dialog the button opens gets its own answer.
                Button pressed = buttons.First(b => b.Text.Replace("&", "") == answer[1]);
                dialog.BeginInvoke((Action)pressed.PerformClick);
            };
            timer.Start();
        }

        /// <summary>Runs the UI thread's messages (up to 10 seconds) until done (async server calls complete there).</summary>
        public void Wait(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            if (!done())
                throw new TimeoutException();
        }

        public void Dispose()
        {
            if (timer != null)
                timer.Dispose();
            if (unexpected.Count > 0 || answers.Count > 0)
                throw new InvalidOperationException("dialogs not expected: " + string.Join(", ", unexpected) + "; answers left: " + string.Join(", ", answers.Select(a => a[0])));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }
    }
}
