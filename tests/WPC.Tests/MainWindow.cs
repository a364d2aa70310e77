using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WPC.Tests
{
    /// <summary>
    /// Drives the real main window as the program joins it: created over a fresh copy of the
    /// shipped data folder, its handlers called as the ribbon and buttons call them, and the modal
    /// dialogs they open answered as a user would.
    /// </summary>
    internal static class MainWindow
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Points %public% at a fresh copy of the shipped data and shows a new main window.
        /// </summary>
        public static WPCMainFrm Open()
        {
            Environment.SetEnvironmentVariable("public", TestData.CopyPublic());
            return Show(new WPCMainFrm());
        }

        /// <summary>
        /// Shows another main window over the same data folder, as a restart of the program does.
        /// </summary>
        public static WPCMainFrm Restart(WPCMainFrm frm)
        {
            frm.Close();
            return Show(new WPCMainFrm());
        }

        private static WPCMainFrm Show(WPCMainFrm frm)
        {
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Calls a handler or method of the form by name (private ones too).
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Members).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A handler called as its button calls it: (sender, EventArgs.Empty).
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Members).GetValue(target);
        }

        /// <summary>
        /// Runs the action; each modal dialog that opens meanwhile is handed, in order, to the next
        /// answer, which closes it (set DialogResult, or click its OK button). Returns the texts
        /// of the message boxes seen, so a test can check what the user was told. Dialogs open
        /// before the action are left to the caller, so an answer can itself answer a nested dialog.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || !form.Visible || handled.Contains(form))
                        continue;
                    handled.Add(form);
                    seen.Add(MessageText(form));
                    if (next < answers.Length)
                        answers[next++](form);
                    else
                        form.DialogResult = DialogResult.Cancel;
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert(next == answers.Length, "expected " + answers.Length + " dialogs, saw " + next + ": " + string.Join(" | ", seen));
            return seen;
        }

        public static Action<Form> Answer(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>
        /// Finds a control of a dialog by name, lets the test set it, then clicks the named button.
        /// </summary>
        public static Action<Form> Fill(Action<Form> fill, string button)
        {
            return form =>
            {
                fill(form);
                Find<Button>(form, button).PerformClick();
            };
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The text of a message box (Mono keeps it in a field of its message box form), else the
        /// dialog's title.
        /// </summary>
        private static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", Members);
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new Xunit.Sdk.XunitException(message);
        }
    }
}
