using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NSISPublisher.Tests
{
    /// <summary>
    /// Runs the window tests on one UI thread that holds the one main window, as the program
    /// does, and answers each dialog the code shows by clicking the button named for it (or
    /// closing it), so no test waits on a person.
    /// </summary>
    static class Ui
    {
        static Control marshal;
        static MainFrm window;
        static readonly Queue<string> answers = new Queue<string>();
        /// <summary>The titles of the dialogs shown during the last Run.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        /// <summary>Starts the UI thread and opens the window, once.</summary>
        static void Start()
        {
            if (marshal != null)
                return;
            ManualResetEvent ready = new ManualResetEvent(false);
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    window = new MainFrm();
                    window.Show();
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) => AnswerDialogs();
                    timer.Start();
                }
                catch (Exception e)
                {
                    failure = e;
                    marshal = null;
                }
                ready.Set();
                if (failure == null)
                    Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static void AnswerDialogs()
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form == window || !form.Visible)
                    continue;
                Dialogs.Add(form.Text);
                string answer = answers.Count > 0 ? answers.Dequeue() : null;
                foreach (Control control in form.Controls)
                    if (control is Button && control.Text == answer)
                        ((Button)control).PerformClick();
                if (form.Visible)
                    form.Close();
            }
        }

        /// <summary>Runs test on the UI thread; answers are the buttons to click in the dialogs, in turn.</summary>
        public static void Run(Action<MainFrm> test, params string[] dialogAnswers)
        {
            Exception error = null;
            Start();
            marshal.Invoke((MethodInvoker)delegate
            {
                answers.Clear();
                foreach (string answer in dialogAnswers)
                    answers.Enqueue(answer);
                Dialogs.Clear();
                try { test(window); }
                catch (Exception e) { error = e; }
            });
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Keeps the UI thread's messages going until condition holds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            if (!Processes.WaitFor(() => { Application.DoEvents(); return condition(); }))
                throw new TimeoutException();
        }
    }
}
