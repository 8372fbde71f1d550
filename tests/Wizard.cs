/*
 * Opens MainForm on the test's thread and answers every dialog it raises, so a handler that shows
 * a message box returns instead of blocking the test. A timer checks the open forms every 100 ms,
 * stores each dialog as "caption: text" in Dialogs and closes it. Get, Text and Call reach private
 * fields and methods of MainForm by reflection; Raise calls a handler and pumps messages, and
 * WaitUntil pumps until a condition holds or three minutes pass. Dispose stops the timer before
 * closing the form.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Database_Storage_Analyzer.Tests
{
    //MainForm as the program starts it, shown on the test's thread; its private parts are reached by
    //reflection, and each dialog it opens is recorded ("caption: text") and answered with OK.
    sealed class Wizard : IDisposable
    {
        public readonly MainForm Form;
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, so it also fires inside the loop a
        /// modal dialog runs while a handler waits on it.
        /// </summary>
        private readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();

        public Wizard()
        {
            // Work the form posts to its synchronization context then comes back to this thread
            // and runs whenever messages are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new MainForm();
            Form.Show();
            // Lets the form finish loading and showing before any test reads its controls.
            Application.DoEvents();
            answer.Interval = 100;
            answer.Tick += delegate
            {
                // Copied first, because closing a dialog changes Application.OpenForms while it is
                // being walked.
                foreach (Form dialog in new List<Form>(EachOpenForm()))
                {
                    if (dialog == Form || !dialog.Visible)
                        continue;
                    // When the dialog has no private msgbox_text field, only its caption is
                    // recorded.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Dialogs.Add(dialog.Text + ": " + (text == null ? "" : text.GetValue(dialog)));
                    // Pressing the accept button runs its own handler; otherwise setting
                    // DialogResult closes the modal form with OK.
                    if (dialog.AcceptButton != null)
                        dialog.AcceptButton.PerformClick();
                    else
                        dialog.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
        }

        private static IEnumerable<Form> EachOpenForm()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public T Get<T>(string field)
        {
            // A wrong field name makes GetField return null and GetValue throw; a wrong type
            // throws on the cast.
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public object Call(string method, params object[] arguments)
        {
            try
            {
                return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so the test fails with it rather than with
                // the reflection wrapper.
                throw e.InnerException;
            }
        }

        //Clicks (or otherwise raises) the handler as the designer wired it.
        public void Raise(string handler)
        {
            // The wizard stands in as sender; pumping afterwards lets the messages the handler
            // queued take effect before the test checks.
            Call(handler, this, EventArgs.Empty);
            Application.DoEvents();
        }

        public string Page
        {
            get { return Get<TabControl>("mainTab").SelectedTab.Text; }
        }

        public void WaitUntil(Func<bool> done)
        {
            // Pumps messages every 20 ms so the form keeps working, and throws after three
            // minutes.
            DateTime deadline = DateTime.Now.AddMinutes(3);
            while (!done())
            {
                if (DateTime.Now > deadline)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // Stopped first so no tick acts on a form that is being closed.
            answer.Stop();
            Form.Close();
            Form.Dispose();
        }
    }
}
