using System;
using System.IO;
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

        public static Form1 Start()
        {
            if (Directory.Exists(Kouten)) Directory.Delete(Kouten, true);
            var f = new Form1();
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "Form1_Load");
            f.Load += (s, e) => Call(f, "InitialLoad");
            f.Show();
            return f;
        }

        public static void Click(Form1 f, string handler, int x = 0, int y = 0, MouseButtons b = MouseButtons.Left)
            => Call(f, handler, f, new MouseEventArgs(b, 1, x, y, 0));
    }
}
