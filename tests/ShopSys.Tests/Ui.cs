using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ShopSys.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: runs an action and answers each window it opens meanwhile.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static List<string> Messages = new List<string>();

        /// <summary>
        /// Runs act; a window that opens meanwhile goes to answer (true: handled). A message box not handled is noted in
        /// Messages and answered Yes; any other window not handled is noted as "window:Name" and closed.
        /// </summary>
        public static void Run(Action act, Func<Form, bool> answer = null)
        {
            // Forms already open are never answered, only those that appear during act.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks on the UI thread, including while act sits inside a modal
            // ShowDialog or message box.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form that is not visible yet is left unmarked, so a later tick picks it up
                    // once it shows.
                    if (seen.Contains(f) || !f.Visible) continue;
                    seen.Add(f);
                    Form form = f;
                    // Posted instead of run inside Tick, so an answer that opens its own modal
                    // window does not run within the timer handler.
                    form.BeginInvoke(new Action(() =>
                    {
                        if (answer != null && answer(form)) return;
                        // Setting DialogResult on a modal form closes it.
                        if (IsMessage(form)) { Messages.Add(Text(form)); form.DialogResult = DialogResult.Yes; }
                        else { Messages.Add("window:" + form.Name); form.Close(); }
                    }));
                }
            };
            timer.Start();
            // A few more pumped rounds, about 150 ms, let windows that act opened without waiting
            // be answered before the timer stops.
            try { act(); for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(30); } }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static bool IsMessage(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        public static string Text(Form f)
        {
            // A message box's Text is its caption, so the message itself is read from a private
            // field.
            return IsMessage(f) ? (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) : f.Text;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static void Type(Control parent, string name, string text) { Find<Control>(parent, name).Text = text; }

        public static void Click(Control parent, string name) { Find<Button>(parent, name).PerformClick(); }

        /// <summary>Puts the focus into a TextBoxEx, as a click or Tab would, and returns the suggestions it then offers.</summary>
        public static string[] Offered(Control parent, string name)
        {
            TextBoxEx box = Find<TextBoxEx>(parent, name);
            // Focus and a pumped round come first, so the box's focus handling fills the
            // suggestions before they are read.
            box.Focus();
            Application.DoEvents();
            return box.AutoCompleteCustomSource.Cast<string>().ToArray();
        }

        /// <summary>Calls a private handler or method of the program, as its event would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // GetMethod by name throws AmbiguousMatchException for an overloaded method. The
                // catch unwraps the program's own exception for the test.
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>A private field of the program's form (menu items, which are not controls).</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>The last open window of type T.</summary>
        public static T Open<T>() where T : Form
        {
            T f = Application.OpenForms.OfType<T>().Last();
            // Lets pending messages for the form run before the test types into it.
            Application.DoEvents();
            return f;
        }

        /// <summary>Presses a key on a form (its ProcessCmdKey, as the program's F-keys arrive).</summary>
        public static void Key(Form form, Keys key)
        {
            Message msg = new Message();
            // ProcessCmdKey takes the message by ref. The empty one only fills that parameter.
            Call(form, "ProcessCmdKey", msg, key);
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            // Lets Load and Shown run before the test touches the form.
            Application.DoEvents();
            return form;
        }
    }
}
