/*
 * Shares one test server across all tests. Url is filled once by Start, which gives the process
 * its own empty config folder through XDG_CONFIG_HOME and serves TestData.json on a free loopback
 * port. SignIn resets the saved state and login before signing in. Call and Field reach private
 * form members by name. WaitFor and Answer keep the Windows Forms message loop moving while the
 * code under test works in the background or shows a modal box. The assembly attribute runs tests
 * one at a time because they all share this static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telrino.OnTime.Stopwatch.Tests
{
    /// <summary>
    /// The stand-in Telrino server with the tests' own data, the sign-in, and reaching into the forms.
    /// </summary>
    static class Telrino
    {
        /// <summary>
        /// The field initializer runs Start at most once per test process, before Url is first
        /// read.
        /// </summary>
        public static readonly string Url = Start();

        private static string Start()
        {
            string config = Path.Combine(Path.GetTempPath(), "bravelor-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            // Port 0 lets the system pick a free port. The listener is stopped at once so the
            // server can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData.json");
            new TelrinoServer(File.ReadAllText(data)).Start(port);
            return "http://localhost:" + port;
        }

        public static void SignIn(string userName = "jane", string password = "stopwatch")
        {
            // A fresh StopWatchSave and a null user keep an earlier test's login, users and
            // tracker items from carrying over.
            StopWatchSave.Instance = new StopWatchSave();
            OnTimeHandler.user = null;
            Assert.True(new FrmLogin().SignIn(Url, userName, password));
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Only instance methods are found, public or not. A wrong name makes GetMethod return
            // null, and Invoke then throws; exceptions thrown by the method itself arrive wrapped
            // in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string field)
        {
            // Only non-public instance fields declared on the target's runtime type are found, not
            // private fields of its base classes.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            // The wait gives up after 20 seconds, and the final Assert then fails the test.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets handlers posted back to the UI thread run, which background work
                // needs in order to finish.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Answers the next message box the code shows.
        /// </summary>
        public static void Answer(DialogResult answer)
        {
            // A Windows Forms timer also ticks inside a modal box's own message loop, so it can
            // close the box the code under test is blocked on. It polls every 50 ms and disposes
            // itself after answering one box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Dispose();
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // that value.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }
    }
}
