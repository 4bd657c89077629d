/*
 * Drives the service entry points against live settings and process tables. A one-time setup
 * points the environment paths at a temporary folder, opens an SMTP sink on the configured port,
 * and starts a loopback listener whose port becomes the gateway address. Before each test, the
 * mail address and the three problem counters are reset. Tests call Main through RunMain, which
 * collects the mails of that run, and then read applicationsettings and process rows to check
 * counters, recorded states and mails. All tests share this fixture state, so they are kept from
 * running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Draderel.Common.Database;
using Draderel.Common.Database.Licence;
using Draderel.Common.Database.Unicorn.Settings;
using Draderel.Common.Utils;
using Draderel.Core.Service;
using Draderel.CoreUtils;
using Draderel.Scheduler.Tasks;
using Draderel.Updater.Model;
using NUnit.Framework;

namespace Draderel.Tests
{
    /// <summary>
    /// CoreService as it runs: TestStart/TestStop, and Main with its start-up checks against the Unicorn and licence databases,
    /// a versions file in a folder of its own, a listener on 127.0.0.1 as the vendor's server and an SMTP sink on the .config's port.
    /// </summary>
    [NonParallelizable]
    public class ServiceTests
    {
        /// <summary>
        /// Recipient that Prepare writes into MailWarningMail before every test.
        /// </summary>
        private const string Warning = "warn@shop.example";
        private SmtpSink sink;
        private TcpListener server;
        private string folder;

        [OneTimeSetUp]
        public void StartSinkAndServer()
        {
            UnicornEnvironment.TestMode = true;
            // A GUID folder name keeps runs from sharing files.
            folder = Path.Combine(Path.GetTempPath(), "draderel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Both paths point at the same folder, so the versions file written there in a test is
            // the one Main reads.
            UnicornEnvironment.EnvironmentPath = UnicornEnvironment.UnicornApplicationDataPath = folder;
            sink = new SmtpSink(int.Parse(ConfigurationManager.AppSettings["SmtpPort"]));
            // Port 0 lets the system pick a free port; Online reads the chosen port back from
            // LocalEndpoint.
            server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
        }

        [OneTimeTearDown]
        public void StopSinkAndServer()
        {
            // Clears the mail address and all counters once all tests are done.
            Prepare("");
            sink.Dispose();
            server.Stop();
            Directory.Delete(folder, true);
        }

        [SetUp]
        public void Online()
        {
            // Each test starts with the gateway on the running listener, so the connection check
            // succeeds unless the test changes Address.
            Gateway.Address = "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port;
            // A previous test may have set Refuse, so the sink accepts mail again.
            sink.Refuse = false;
            Prepare(Warning);
        }

        [Test]
        public void StartRunsTheWorkersAndStopRecordsTheStop()
        {
            // Both flags start at 1, so the later check for 0 shows that the stop reset them.
            OnUnicorn(u => u.Execute("UPDATE applicationsettings SET RunnerActive = 1, CoreLutzMode = 1"));
            // Process rows with a larger Id belong to this test.
            var last = LastProcessId();
            var service = new CoreService();
            var ran = new ManualResetEventSlim();
            string worker = null;
            service.TestStart();
            try
            {
                Assert.That(CoreService.Executors.Count(e => e.IsRunning), Is.EqualTo(12));
                Assert.That(CoreService.SyncExecutors.Count(e => e.IsRunning), Is.EqualTo(4));
                // The task records the name of the thread it runs on and signals ran.
                Scheduler.Scheduler.Add(new ScheduledTask { Work = () => { worker = Thread.CurrentThread.Name; ran.Set(); } });
                Assert.That(ran.Wait(5000), Is.True);
                Assert.That(worker, Does.StartWith("Worker"));
            }
            finally
            {
                // Stopping in finally keeps workers from running into later tests when an
                // assertion fails.
                service.TestStop();
            }
            Assert.That(CoreService.Executors.Concat(CoreService.SyncExecutors).Any(e => e.IsRunning), Is.False);
            // Polls up to 50 times at 100 ms, about 5 seconds, for the stop record to appear.
            for (var i = 0; i < 50 && States(last, "STOP_WINDOWSSERVICE").Count == 0; i++)
            {
                Thread.Sleep(100);
            }
            Assert.That(States(last, "STOP_WINDOWSSERVICE"), Has.Count.EqualTo(1));
            var flags = OnUnicorn(u => u.ReadTable("SELECT RunnerActive, CoreLutzMode FROM applicationsettings").Rows[0].ItemArray);
            Assert.That(flags, Is.EqualTo(new object[] { 0, 0 }));
        }

        [Test]
        public void UnhandledExceptionIsRecordedAsADoneProcess()
        {
            // Main runs first so that it has installed its handler for unhandled exceptions.
            RunMain();
            var last = LastProcessId();
            // The event's backing delegate is read by reflection, trying two field names.
            var field = typeof(AppDomain).GetField("UnhandledException", BindingFlags.NonPublic | BindingFlags.Instance)
                        ?? typeof(AppDomain).GetField("_unhandledException", BindingFlags.NonPublic | BindingFlags.Instance);
            // The last handler from the service's assembly is taken, the one most recently added.
            var handler = ((Delegate)field.GetValue(AppDomain.CurrentDomain)).GetInvocationList()
                .Last(h => h.Method.DeclaringType.Assembly == typeof(CoreService).Assembly);
            // The handler is invoked directly with isTerminating set, so nothing actually crashes.
            handler.DynamicInvoke(AppDomain.CurrentDomain, new UnhandledExceptionEventArgs(new InvalidOperationException("worker failed"), true));
            Assert.That(States(last, "UNHANDLED_EXCEPTION"), Is.EqualTo(new[] { "DONE" }));
        }

        [Test]
        public void FileCheckMailsWhenAListedFileDiffers()
        {
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            File.WriteAllText(Path.Combine(folder, "bin", "Draderel.dll"), "123");
            var versions = Path.Combine(folder, Versions.FILE_NAME);
            try
            {
                // This versions file matches the written file, so Main sends no mail.
                File.WriteAllText(versions, "bin|3|Draderel.dll\r\n");
                Assert.That(RunMain(), Is.Empty);
                var last = LastProcessId();
                // The second file adds a text line, an entry without a file name and a differing
                // entry for the same file, and exactly one warning mail is expected.
                File.WriteAllText(versions, "bin|3|Draderel.dll\r\nfiles of the release\r\nbin|3\r\nbin|4|Draderel.dll\r\n");
                var mail = RunMain().Single();
                Assert.That(mail.To, Is.EqualTo(new[] { Warning }));
                Assert.That(mail.Subject, Is.EqualTo("CoreService (WARNING)"));
                Assert.That(mail.Text, Does.Contain("Die Bestandsdaten des Coreservice sind fehlerhaft."));
                Assert.That(mail.Text, Does.Contain("<b>Fehler:</b><br />"));
                // The failed file check also records one service stop.
                Assert.That(States(last, "STOP_WINDOWSSERVICE"), Has.Count.EqualTo(1));
            }
            finally
            {
                // Deleting the file keeps it from affecting other tests' Main runs.
                File.Delete(versions);
            }
        }

        [Test]
        public void FirewallCounterMailsAtThreeSixAndNine()
        {
            // The listener only reserves a free port and is stopped at once, so the gateway points
            // at a port where nothing listens.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            Gateway.Address = "127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Prepare(Warning, firewall: 2);
            var mailedAt = new List<int>();
            // Eight runs raise the counter from 2 to 10, and a mail is expected at 3, 6 and 9,
            // each multiple of three.
            for (var i = 0; i < 8; i++)
            {
                var mail = RunMain().SingleOrDefault();
                if (mail != null)
                {
                    Assert.That(mail.Subject, Is.EqualTo("CoreService(Error) - Firewall"));
                    Assert.That(mail.Text, Does.Contain("Firewall blockt die Verbindung aus WAWI"));
                    // The counter is read after the run that sent the mail.
                    mailedAt.Add(Settings().FirewallProblemCounter);
                }
            }
            Assert.That(mailedAt, Is.EqualTo(new[] { 3, 6, 9 }));
            Assert.That(Settings().FirewallProblemCounter, Is.EqualTo(10));
        }

        [Test]
        public void PingCounterMailsAndOnlineResetsBothCounters()
        {
            var online = Gateway.Address;
            // A host under .invalid never resolves, so the ping fails.
            Gateway.Address = "unreachable.invalid:443";
            // One run raises the ping counter from 2 to 3 and sends a mail, while the firewall
            // counter stays at 5.
            Prepare(Warning, ping: 2, firewall: 5);
            var mail = RunMain().Single();
            Assert.That(mail.Subject, Is.EqualTo("CoreService(Error)"));
            Assert.That(mail.Text, Does.Contain("Unicorn konnte seine Server nicht Pingen."));
            Assert.That(Settings().PingProblemCounter, Is.EqualTo(3));
            Assert.That(Settings().FirewallProblemCounter, Is.EqualTo(5));
            Gateway.Address = online;
            // The first run that reaches the gateway again resets both counters to 0.
            Assert.That(RunMain(), Is.Empty);
            Assert.That(new[] { Settings().PingProblemCounter, Settings().FirewallProblemCounter }, Is.EqualTo(new[] { 0, 0 }));
        }

        [Test]
        public void RuntimeMailResetsTheCounterOnlyWhenSent()
        {
            // A count of 2 before the run sends no mail.
            Prepare(Warning, clr: 2);
            Assert.That(RunMain(), Is.Empty);
            // From 5, a mail is sent and the counter is reset to 0.
            Prepare(Warning, clr: 5);
            var mail = RunMain().Single();
            Assert.That(mail.Subject, Is.EqualTo("CoreService(Error) - Keine gültige .Net Runtime für Unicorn"));
            Assert.That(mail.Text, Does.Contain($"Unicorn wurde in dem Pfad [{UnicornEnvironment.LocalPath}] installiert."));
            Assert.That(Settings().ClrProblemCounter, Is.EqualTo(0));
            Prepare(Warning, clr: 3);
            // The sink refuses, so the mail fails and the counter is expected to stay at 3.
            sink.Refuse = true;
            RunMain();
            Assert.That(Settings().ClrProblemCounter, Is.EqualTo(3));
        }

        [Test]
        public void RecipientsAreTheWarningAddressesElseTheLicenceMail()
        {
            // Addresses are separated by semicolons; the invalid entry is dropped and the spaces
            // around b are removed.
            Prepare("a@shop.example;not-an-address; b@shop.example", clr: 3);
            Assert.That(RunMain().Single().To, Is.EqualTo(new[] { "a@shop.example", "b@shop.example" }));
            var id = 0L;
            DatabaseConnector.DoWith(licence =>
            {
                // The licence table is emptied so the inserted row is its only row.
                licence.Execute("DELETE FROM licence");
                using (var command = licence.CreateCommand("INSERT INTO licence (Mail) VALUES ('licence@shop.example')"))
                {
                    command.ExecuteNonQuery();
                    // The new row's key is kept so finally can delete it.
                    id = command.LastInsertedId;
                }
            }, new LicenceLogin());
            try
            {
                // "nobody" holds no valid address, so the licence mail is expected as the
                // recipient.
                Prepare("nobody", clr: 3);
                Assert.That(RunMain().Single().To, Is.EqualTo(new[] { "licence@shop.example" }));
            }
            finally
            {
                DatabaseConnector.DoWith(licence => licence.Execute("DELETE FROM licence WHERE Id = @id", new Dictionary<string, object> { { "id", id } }), new LicenceLogin());
            }
        }

        private List<SinkMail> RunMain()
        {
            // The first Take discards mails left from earlier, so the second returns only those
            // sent by this Main run.
            sink.Take();
            CoreService.Main();
            return sink.Take();
        }

        private static T OnUnicorn<T>(Func<DatabaseConnector, T> work)
        {
            // DoWith returns nothing, so the result leaves the callback through this captured
            // variable.
            var result = default(T);
            DatabaseConnector.DoWith(unicorn => result = work(unicorn), new UnicornLogin());
            return result;
        }

        private static void Prepare(string mailWarningMail, int ping = 0, int firewall = 0, int clr = 0)
        {
            // The update has no WHERE clause and sets these four columns in every settings row;
            // counters left out of the call are set to 0.
            OnUnicorn(u => u.Execute("UPDATE applicationsettings SET MailWarningMail = @mail, PingProblemCounter = @ping, FirewallProblemCounter = @firewall, ClrProblemCounter = @clr",
                new Dictionary<string, object> { { "mail", mailWarningMail }, { "ping", ping }, { "firewall", firewall }, { "clr", clr } }));
        }

        private static ApplicationSettings Settings() => OnUnicorn(u => u.ApplicationSettingsController.Get());

        /// <summary>
        /// IFNULL gives 0 for an empty process table, so every later row counts as newer.
        /// </summary>
        private static long LastProcessId() => OnUnicorn(u => Convert.ToInt64(u.Scalar("SELECT IFNULL(MAX(Id), 0) FROM process")));

        /// <summary>The states of the processes of the type recorded after the process with the id.</summary>
        private static List<string> States(long after, string type) =>
            OnUnicorn(u => u.ReadTable("SELECT State FROM process WHERE Id > @id AND Type = @type", new Dictionary<string, object> { { "id", after }, { "type", type } })
                .Rows.Cast<DataRow>().Select(row => row[0] as string).ToList());
    }
}
