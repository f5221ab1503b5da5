using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace NordaLia.Tests
{
    // Starts NordaLia through its own Main on a UI thread, connects it to the Syncrite stand-in that
    // run.sh serves on $SYNCRITE_PORT, and answers the modal windows a user would: each message box
    // is noted and closed, a folder dialog is answered OK.
    public class ProgramFixture
    {
        public readonly List<string> message_boxes = new List<string>();
        public NordaLia form;

        public ProgramFixture()
        {
            // Main runs on its own thread. STA is required by Windows Forms, and a background
            // thread lets the test process exit with the window still open.
            Thread ui = new Thread(() => typeof(NordaLia).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // Invoke needs the form's handle, so the fixture waits up to 20 s for it.
            Assert.True(SpinWait.SpinUntil(() => Program.this_form != null && Program.this_form.IsHandleCreated, 20000));
            form = Program.this_form;
            On(() =>
            {
                // A Windows Forms timer ticks on the UI thread, and it keeps ticking while a modal
                // window runs its own message loop.
                System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 100 };
                watcher.Tick += delegate { AnswerModalWindows(); };
                watcher.Start();
            });
            Connect(Environment.GetEnvironmentVariable("SYNCRITE_PORT"));
            WaitFor(() => Text("lblMainFWVer") != "-");
        }

        private void AnswerModalWindows()
        {
            // The list is copied because closing a form changes OpenForms during the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                // Message boxes are recognised by their private msgbox_text field.
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    // Locked because MessageBoxCount reads the list from the test thread.
                    lock (message_boxes)
                        message_boxes.Add((string)text.GetValue(open));
                    open.Close();
                }
                else if (open.GetType().Name == "DialogForm")
                {
                    open.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
                }
            }
        }

        public void Connect(string port)
        {
            On(() => Find<ComboBox>("cmbbxPort").Text = port);
            Click("btnConnect");
        }

        public T On<T>(Func<T> work)
        {
            // Invoke blocks until the work has run on the UI thread.
            return (T)form.Invoke(work);
        }

        public void On(Action work)
        {
            form.Invoke(work);
        }

        public T Find<T>(string name) where T : Control
        {
            // The search includes nested controls. An unknown name throws, because the result is
            // empty.
            return (T)form.Controls.Find(name, true)[0];
        }

        //a click as a user makes it: the test does not wait for what the click starts
        public void Click(string name)
        {
            // With Invoke, a click that opens a modal window would block the test until the window
            // closed.
            form.BeginInvoke((Action)(() => Find<Button>(name).PerformClick()));
        }

        public string Text(string name)
        {
            return On(() => Find<Control>(name).Text);
        }

        public void SetText(params string[] names_and_texts)
        {
            On(() =>
            {
                // Arguments come in name/text pairs. An odd count throws at the final i + 1.
                for (int i = 0; i < names_and_texts.Length; i += 2)
                    Find<Control>(names_and_texts[i]).Text = names_and_texts[i + 1];
            });
        }

        public string Log()
        {
            return Text("txtLog");
        }

        public int MessageBoxCount(string start)
        {
            lock (message_boxes)
                return message_boxes.Count(text => text.StartsWith(start));
        }

        public void WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // The condition is polled every 100 ms. The step fails only once the deadline has
                // passed with the condition still false.
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(100);
            }
        }
    }

    //the jobs are steps of one session against one device: run them in the order of their names
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> test_cases) where TTestCase : ITestCase
        {
            // Names are zero-padded (Step01 … Step19), so ordinal order matches step order and
            // Step10 follows Step09.
            return test_cases.OrderBy(test => test.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }
}
