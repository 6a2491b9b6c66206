/*
 * Starts the invigilation main form for a test on one UI thread shared by the whole process, after
 * writing the test's settings into the application's configuration file. The constructor makes a
 * temporary folder holding a paper file, points the settings at a free port, the exam times and
 * the send and receive folders, and calls Configure before it creates and shows the form. Ui,
 * Text, Seat and WaitText then read controls through the form's Invoke, and Dispose closes the
 * form on that same thread.
 */
using ExamInvigilation;
using ExamInvigilation.CustomControls;
using ExamInvigilation.Invigilation.Views;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Windows.Forms;

namespace ExamSystem.Tests
{
    /// <summary>
    /// The invigilation program: a new MDIMainForm as Program starts it, shown on the tests' UI
    /// thread, with its settings pointed at free ports and a folder of the test's.
    /// </summary>
    sealed class InvigilationProgram : IDisposable
    {
        /// <summary>
        /// FreePort binds loopback port 0 and releases it, and this port is then written into the
        /// settings under SeverPort.
        /// </summary>
        public readonly int Port = Student.FreePort();
        /// <summary>
        /// The "N" Guid gives each program its own folder, so tests do not share paper or answer
        /// files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "invigilation-" + Guid.NewGuid().ToString("N"));
        public MDIMainForm Main;
        public FrmInvigilation View;

        /// <summary>
        /// One UI thread for every program the tests start: under Mono, WinForms hands the
        /// continuations of await to the first UI thread of the process only.
        /// </summary>
        static readonly Lazy<Control> UiThread = new Lazy<Control>(() =>
        {
            // The UI thread writes marshal and failed before it sets ready, and they are read only
            // after the wait on ready returns.
            Control marshal = null;
            Exception failed = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread ui = new Thread(() =>
            {
                try
                {
                    marshal = new Control();
                    // CreateControl gives the control a handle on this thread, so later calls to
                    // Invoke on it run their delegates here.
                    marshal.CreateControl();
                }
                catch (Exception e)
                {
                    failed = e;
                }
                // ready is set even after a failure, so the creator learns of it at once.
                ready.Set();
                // Application.Run with no form keeps the message loop alive; IsBackground lets the
                // process exit without stopping the loop.
                Application.Run();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The exception from creating the control, if there is one, becomes the inner
            // exception.
            if (!ready.Wait(30000) || failed != null) throw new InvalidOperationException("no UI thread", failed);
            return marshal;
        });

        public InvigilationProgram(DateTime start, DateTime end, Dictionary<string, string> settings = null)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Paper"));
            File.WriteAllText(Path.Combine(Folder, "Paper", "P001.zip"), "paper");
            // The caller's dictionary is filled in place, and these keys override any values the
            // caller gave for them.
            settings = settings ?? new Dictionary<string, string>();
            settings["SeverPort"] = Port.ToString();
            settings["ExamStartTime"] = start.ToString("yyyy-MM-dd HH:mm:ss");
            settings["ExamEndTime"] = end.ToString("yyyy-MM-dd HH:mm:ss");
            settings["SendFilePath"] = Path.Combine(Folder, "Paper");
            settings["ReceiveFilePath"] = Path.Combine(Folder, "Answer");
            Configure(settings);

            // The form is built on the shared UI thread, so its handle and every later Invoke
            // belong to that thread.
            Main = (MDIMainForm)UiThread.Value.Invoke(new Func<MDIMainForm>(() =>
            {
                MDIMainForm main = new MDIMainForm();
                main.Show();
                return main;
            }));
            View = Ui(() => (FrmInvigilation)Main.MdiChildren[0]);
        }

        /// <summary>
        /// Changes the settings in the configuration file, as the user edits them.
        /// </summary>
        public static void Configure(Dictionary<string, string> settings, string serviceAddress = null)
        {
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile },
                ConfigurationUserLevel.None);
            foreach (KeyValuePair<string, string> setting in settings)
            {
                // Each key must already exist in appSettings; for a missing key the indexer gives
                // null and this line throws.
                config.AppSettings.Settings[setting.Key].Value = setting.Value;
            }
            if (serviceAddress != null)
            {
                ((ClientSection)config.GetSection("system.serviceModel/client")).Endpoints[0].Address = new Uri(serviceAddress);
            }
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("system.serviceModel/client");
            // Mono's RefreshSection does nothing: its configuration system keeps the file that it
            // read first until its cache is dropped.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            // Clearing cfg drops Mono's cached configuration, so the next read loads the saved
            // file; where these fields don't exist, the ?. operators skip both steps.
            system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
        }

        public T Ui<T>(Func<T> read)
        {
            // Invoke blocks until read has run on the UI thread and returns its result as object.
            return (T)Main.Invoke(read);
        }

        public string Text(string control)
        {
            // Find also searches nested controls; the [0] throws if no control has that name.
            return Ui(() => View.Controls.Find(control, true)[0].Text);
        }

        public StuPC Seat(string seatNum)
        {
            return Ui(() => (StuPC)View.Controls.Find(seatNum, true)[0]);
        }

        public void WaitText(string control, string expected)
        {
            // The condition is polled every 50 ms for up to 15 seconds, and the failure message
            // reads the text again at that moment.
            Student.WaitUntil(() => Text(control) == expected, $"{control} = {expected}, was {Text(control)}", 15000);
        }

        public void Dispose()
        {
            Main.Invoke(new Action(Main.Close));
        }
    }
}
