using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DMWinPE.Tests
{
    // Shows the real MainWindow on one STA thread shared by all tests: Mono's
    // WindowsFormsSynchronizationContext posts to the first thread that made a control, so awaits
    // return only there. A Forms timer answers every message box (its text goes to Messages, it
    // closes with MessageAnswer) and hands every common dialog to DialogAnswer.
    internal sealed class WindowHost
    {
        private static readonly Control ui_ = StartUIThread();

        public MainWindow Window;
        public readonly List<string> Messages = new List<string>();
        public DialogResult MessageAnswer = DialogResult.OK;
        public Action<CommonDialog, Form> DialogAnswer = (dialog, form) => form.DialogResult = DialogResult.Cancel;

        // <summary>
        //  Runs body with the window shown; exceptions come back to the test's thread.
        // </summary>
        public static void Run(Action<WindowHost> body)
        {
            var host = new WindowHost();
            Exception failure = null;
            ui_.Invoke(new Action(() =>
            {
                var answered = new HashSet<Form>();
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (form == host.Window || answered.Add(form) == false)
                            {
                                continue;
                            }
                            var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            var owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                            if (text != null)
                            {
                                host.Messages.Add((string)text.GetValue(form));
                                form.DialogResult = host.MessageAnswer;
                            }
                            else if (owner != null)
                            {
                                host.DialogAnswer((CommonDialog)owner.GetValue(form), form);
                            }
                        }
                    };
                    try
                    {
                        host.Window = new MainWindow();
                        host.Window.Show();
                        Application.DoEvents();
                        timer.Start();
                        body(host);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    timer.Stop();
                    if (host.Window != null)
                    {
                        host.Window.Dispose();
                    }
                }
            }));
            if (failure != null)
            {
                throw new Exception("failed on the window's thread", failure);
            }
        }

        private static Control StartUIThread()
        {
            Control ui = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                ui = new Control();
                ui.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }

        // <summary>
        //  Runs the window's messages until it has shown count messages, for at most a minute.
        // </summary>
        public void WaitForMessages(int count)
        {
            var end = DateTime.Now.AddMinutes(1);
            while (Messages.Count < count && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // <summary>
        //  A private field of the window.
        // </summary>
        public T Get<T>(string field)
        {
            return (T)typeof(MainWindow).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window);
        }

        public void Set(string field, object value)
        {
            typeof(MainWindow).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Window, value);
        }

        // <summary>
        //  A private field of a common dialog, such as its OK button.
        // </summary>
        public static T DialogPart<T>(CommonDialog dialog, Type type, string field)
        {
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        // <summary>
        //  A text of strings.resx as the window reads it, under ja-JP.
        // </summary>
        public static string Text(string name)
        {
            var manager = new ResourceManager("DMWinPE.Properties.strings", typeof(MainWindow).Assembly);
            return manager.GetString(name, CultureInfo.GetCultureInfo("ja-JP"));
        }
    }
}
