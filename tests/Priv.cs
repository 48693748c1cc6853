using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace koutenII_V1.Tests
{
    /// <summary>
    /// Reaches Form1's private members, and starts Form1 behind its licence check: HOME is a
    /// temporary folder (the test command sets it), emptied of the program's data first.
    /// </summary>
    static class Priv
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        public static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);

        public static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static string Kouten => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "kouten");

        /// <summary>
        /// Starts Form1 on an empty kouten folder, or with keepData on what an earlier start left
        /// there, as a restart of the program.
        /// </summary>
        public static Form1 Start(bool keepData = false)
        {
            if (!keepData && Directory.Exists(Kouten)) Directory.Delete(Kouten, true);
            var f = new Form1();
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "Form1_Load");
            f.Load += (s, e) => Call(f, "InitialLoad");
            f.Show();
            return f;
        }

        /// <summary>
        /// Acts on the next dialog of type T (that pick accepts) once it shows, from the dialog's
        /// own message loop; returns the watcher so a test can drop it.
        /// </summary>
        public static EventHandler OnDialog<T>(Action<T> act, Func<T, bool> pick = null) where T : Form
        {
            EventHandler h = null;
            h = (s, e) =>
            {
                foreach (Form d in Application.OpenForms)
                    if (d is T t && t.Visible && (pick == null || pick(t))) { Application.Idle -= h; act(t); return; }
            };
            Application.Idle += h;
            return h;
        }

        /// <summary>
        /// Answers the next file dialog: null takes the offered name, "" cancels, else types name.
        /// </summary>
        public static void FileDialog(string name, Action<string> offered = null) => OnDialog<Form>(d =>
        {
            var box = d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            offered?.Invoke(box.Text);
            if (name != null) box.Text = name;
            (name == "" ? d.CancelButton : d.AcceptButton).PerformClick();
        }, d => d.GetType().Name == "DialogForm");

        public static List<Form1.Figure> Figs(Form1 f, string list = "FigureList") => Get<List<Form1.Figure>>(f, list);

        public static void Line(Form1 f, double x0, double y0, double x1, double y1)
        {
            Menu(f, "panelLine");
            ClickAt(f, x0, y0);
            ClickAt(f, x1, y1);
        }

        public static void Rect(Form1 f, double x0, double y0, double x1, double y1)
        {
            Menu(f, "panelRectangle");
            ClickAt(f, x0, y0);
            ClickAt(f, x1, y1);
        }

        /// <summary>
        /// Opens the settings dialog from its menu panel, edits it and presses button.
        /// </summary>
        public static void Settings(Form1 f, Action<Form3> edit, string button = "buOK")
        {
            OnDialog<Form3>(d => { edit(d); Get<Button>(d, button).PerformClick(); });
            Menu(f, "panelSetting");
        }

        /// <summary>
        /// Draws a circle by a click at its centre and one on its rim.
        /// </summary>
        public static void Circle(Form1 f, double x, double y, double r)
        {
            Menu(f, "panelCircle");
            ClickAt(f, x, y);
            ClickAt(f, x + r, y);
        }

        public static void Click(Form1 f, string handler, int x = 0, int y = 0, MouseButtons b = MouseButtons.Left)
            => Call(f, handler, f, new MouseEventArgs(b, 1, x, y, 0));

        /// <summary>
        /// Hovers a menu panel and clicks it, as the panels' wired MouseEnter and MouseClick do.
        /// </summary>
        public static void Menu(Form1 f, string panel)
        {
            Call(f, panel + "_MouseEnter", f, EventArgs.Empty);
            Click(f, "panelSelect_MouseClick");
        }

        /// <summary>
        /// The form pixel of drawing point x, y.
        /// </summary>
        public static Point Px(Form1 f, double x, double y)
        {
            var d = Get<Form1.DrawParameter>(f, "DrawPara");
            return new Point((int)Math.Round(d.FormCenterX + (x - d.CenterX) * d.Magnitude), (int)Math.Round(d.FormCenterY - (y - d.CenterY) * d.Magnitude));
        }

        public static void MoveTo(Form1 f, double x, double y)
        {
            var p = Px(f, x, y);
            Click(f, "Form1_MouseMove", p.X, p.Y, MouseButtons.None);
        }

        /// <summary>
        /// Moves the mouse to drawing point x, y and clicks there.
        /// </summary>
        public static void ClickAt(Form1 f, double x, double y, MouseButtons b = MouseButtons.Left)
        {
            var p = Px(f, x, y);
            Click(f, "Form1_MouseMove", p.X, p.Y, MouseButtons.None);
            Click(f, "Form1_MouseClick", p.X, p.Y, b);
        }

        /// <summary>
        /// Types text into a prompt box and presses Enter, through its wired KeyPress handler.
        /// </summary>
        public static void Type(Form1 f, string box, string text)
        {
            Get<TextBox>(f, box).Text = text;
            Call(f, box + "_KeyPress", f, new KeyPressEventArgs('\r'));
        }
    }
}
