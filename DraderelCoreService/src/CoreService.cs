using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Timers;
using Draderel.Addon.Module;
using Draderel.Common.Database;
using Draderel.Common.Database.Dto;
using Draderel.Common.Database.General;
using Draderel.Common.Database.Licence;
using Draderel.Common.Database.Logistics;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Database.Unicorn.General.Zahlungsarten;
using Draderel.Common.Database.Unicorn.Other;
using Draderel.Common.Database.Unicorn.RN;
using Draderel.Common.Database.Unicorn.RNArtikel;
using Draderel.Common.Database.Unicorn.Settings;
using Draderel.Common.Database.Wawi.UnternehmenMandant.KundenGruppen;
using Draderel.Common.Database.Worker.WorkerQueues;
using Draderel.Common.DataCollectors;
using Draderel.Common.Logging;
using Draderel.Common.Settings;
using Draderel.Common.Settings.Access;
using Draderel.Common.Utils;
using Draderel.Core.Exception;
using Draderel.Core.Mailer;
using Draderel.Core.Model;
using Draderel.CoreUtils;
using Draderel.Interface;
using Draderel.Licence;
using Draderel.Licence.Crypto;
using Draderel.Marketplace;
using Draderel.Marketplace.Ebay;
using Draderel.Marketplace.Kaufland2;
using Draderel.Marketplace.Magento2;
using Draderel.Marketplace.Shopware;
using Draderel.Marketplace.Versand.JTL;
using Draderel.Scheduler.Executor;
using Draderel.Scheduler.Tasks;
using Draderel.Scheduler.Utils;
using Draderel.Updater;
using Draderel.Updater.Action;
using Draderel.Updater.Action.Common;
using Draderel.Updater.Model;
using Draderel.Utils;
using Draderel.Wawi;
using Draderel.Wawi.Artikel;
using Draderel.Wawi.Artikel.Bestandsliste;
using Draderel.Wawi.Artikel.Preis;
using Draderel.Wawi.Artikel.Zuordnung;
using Draderel.Wawi.RechnungsNummern;
using Timer = System.Timers.Timer;

namespace Draderel.Core.Service
{
  /// <summary>
  /// Die zentrale Wartungswerkzeug laüft als Windowsdienst im Hintergrund.
  /// Aufgaben:
  /// - TrackingTask: Liest JTL-Tracking-Daten ein und schreibt sie in den RN-Verwalter
  /// - SetArtikelModFields sorgt dafür, dass die nötigen Invalidator-Felder im RN-Verwalter Artikle gesetzt werden um Artikel Pushs zuzulassen
  /// - RnImportTask liest neue/geänderte Rechnungen aus dem Wawi in den RN-Verwalter ein
  /// - CheckUpdateTask prüft ob Unicorn neue Updates zur verfügung hat
  /// - CheckSecondUpdateTask prüft ob diese Updates installiert sind
  /// </summary>
  public partial class CoreService : ServiceExpander
  {
    public static void Main()
    {
      ApplicationSettings applicationSettings = null;
      try
      {
        DatabaseConnector.DoWith(unicorn =>
        {
          applicationSettings = unicorn.ApplicationSettingsController.Get();
        }, new UnicornLogin());
      }
      catch
      {
        // Unicorn Datenbank ist tot :/
      }
      var licencemail = "";
      try
      {
        DatabaseConnector.DoWith(licence => { licencemail = LicenceTaskfilter.Check(licence); }, new LicenceLogin());
      }
      catch
      {
        //Ignore
      }
      try
      {
        var file = Path.Combine(UnicornEnvironment.EnvironmentPath, Versions.FILE_NAME);
        if (File.Exists(file))
        {
          var fileinfos = File.ReadAllText(file).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => {
            var parts = l.Split(new[] { '|' }, 2);
            if (parts.Length != 2) return null;
            return new Tuple<string,string[]>(parts[0], parts[1].Split('|'));
          }).Where(l => l != null && l.Item2.Length == 2).Select(l =>{
            var fi = new FileInfo(Path.Combine(UnicornEnvironment.UnicornApplicationDataPath, l.Item1, l.Item2[1]));
            return new Tuple<FileInfo, string>(fi, l.Item2[0]);
          });

          var unterschiede = false;
          fileinfos.ToList().ForEach(t =>
          {
            if (!t.Item1.Exists || t.Item1.Length.ToString() != t.Item2)
            {
              unterschiede = true;
            }
          });
          if (unterschiede)
          {
            Log.Error("Files differ");
            //Mail
            Log.Info("sending System Mail");
            try
            {
              var text = string.Empty;
              var textplain = new StringBuilder();
              textplain.AppendLine($"Unicorn");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Fehler:");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Die Bestandsdaten des Coreservice sind fehlerhaft.");
              textplain.AppendLine($"  Mindestens eine Datei fehlt oder hat eine abweichende Größe.");
              textplain.AppendLine($"  Bitte installieren Sie Unicorn erneut.");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Der Coreservice wird nicht ausgeführt.");
              textplain.AppendLine($"  Der Dienst wurde beendet.");
              textplain.AppendLine($"");
              textplain.AppendLine($"Diese Nachricht wurde automatisch vom CoreService erstellt.");
              textplain.AppendLine($"Bitte antworten Sie nicht auf diese E-Mail.");
              textplain.AppendLine($"");
              textplain.AppendLine($"Ihr Unicorn-Team");
              text = textplain.ToString();

              var html = string.Empty;
              var texthtml = new StringBuilder();
              texthtml.AppendLine($"<b>Fehler:</b><br />");
              texthtml.AppendLine($"Die Bestandsdaten des Coreservice sind fehlerhaft.<br />");
              texthtml.AppendLine($"Mindestens eine Datei fehlt oder hat eine abweichende Größe.<br />");
              texthtml.AppendLine($"Der Coreservice wird nicht ausgeführt.");
              html = texthtml.ToString();

              var subject = $"CoreService (WARNING)";

              var tos = new List<string>();
              if (applicationSettings != null)
              {
                if (applicationSettings.MailWarningMail.Contains(";"))
                {
                  var toarray = applicationSettings.MailWarningMail.Split(';');
                  tos.AddRange(toarray.Where(TextUtils.IsMailAddress).Select(mailAddy => mailAddy));
                }
                else if (TextUtils.HasContent(applicationSettings.MailWarningMail.Trim()) && applicationSettings.MailWarningMail.Contains("@"))
                {
                  tos.Add(applicationSettings.MailWarningMail);
                }
                else
                {
                  tos.Add(licencemail);
                }
              }
              else
              {
                tos.Add(licencemail);
              }
              if (tos.Count > 0)
              {
                var mailer = new Mailer
                {
                  from = "core@mail.example",
                  to = tos,
                  subject = subject,
                  textPlain = text,
                  server = "smtp.mail.example",
                  port = 587,
                  login = "core+mail.example",
                  pass = "<SMTP_PASSWORD>",
                };
                mailer.GenerateHtmlFromTemplate("Unicorn", html);
                mailer.Send();
              }
            }
            catch(System.Exception e)
            {
              Log.Warning(e);
            }

            ExitEnvironment();
          }
          else
          {
            Log.Info("Files are OK");
          }
        }
        else
        {
          Log.Warning($"The File [{file}] could not be found. System Files can not be checked");
        }
      }
      catch (System.Exception e)
      {
        Log.Warning(e);
      }

      var onlinestate = Gateway.CheckCommunication();

      var message = string.Empty;
      switch (onlinestate)
      {
        case OnlineState.Ping:
          message = "Ping Error not real... ignored for now";
          if (applicationSettings != null)
          {
            applicationSettings.PingProblemCounter = applicationSettings.PingProblemCounter + 1;
            try
            {
              DatabaseConnector.DoWith(unicorn =>
              {
                unicorn.ApplicationSettingsController.UpdatePingProblem(applicationSettings);
              }, new UnicornLogin());
            }
            catch
            {
            }
          }
          Log.Warning(message);
          break;
        case OnlineState.Firewall:
          message = "Firewall blocks communication";
          if (applicationSettings != null)
          {
            applicationSettings.FirewallProblemCounter = applicationSettings.FirewallProblemCounter + 1;
            try
            {
              DatabaseConnector.DoWith(unicorn =>
              {
                unicorn.ApplicationSettingsController.UpdateFirewallProblem(applicationSettings);
              }, new UnicornLogin());
            }
            catch
            {
            }
          }
          Log.Warning(message);
          break;
      };

      try
      {
        if (onlinestate != OnlineState.Online)
        {
          if (applicationSettings != null)
          {
            if (applicationSettings.PingProblemCounter == 3 ||
                applicationSettings.PingProblemCounter == 6 ||
                applicationSettings.PingProblemCounter == 9)
            {
              var text = string.Empty;
              var textplain = new StringBuilder();
              textplain.AppendLine($"Unicorn");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Fehler:");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Unicorn konnte seine Server nicht Pingen.");
              textplain.AppendLine($"  Die Verbindung zum Lizenzserver ist nicht möglich.");
              textplain.AppendLine($"  Service startet in 12h erneut");
              textplain.AppendLine($"");
              textplain.AppendLine($"Diese Nachricht wurde automatisch vom CoreService erstellt.");
              textplain.AppendLine($"Bitte antworten Sie nicht auf diese E-Mail.");
              textplain.AppendLine($"");
              textplain.AppendLine($"Ihr Unicorn-Team");
              text = textplain.ToString();

              var html = string.Empty;
              var texthtml = new StringBuilder();
              texthtml.AppendLine($"<b>Fehler:</b><br />");
              texthtml.AppendLine($"Unicorn konnte seine Server nicht Pingen.<br />");
              texthtml.AppendLine($"Die Verbindung zum Lizenzserver ist nicht möglich.<br />");
              texthtml.AppendLine($"  Service startet in 12h erneut");
              html = texthtml.ToString();

              var subject = $"CoreService(Error)";

              var tos = new List<string>();
              if (applicationSettings != null)
              {
                if (applicationSettings.MailWarningMail.Contains(";"))
                {
                  var toarray = applicationSettings.MailWarningMail.Split(';');
                  tos.AddRange(toarray.Where(TextUtils.IsMailAddress).Select(mailAddy => mailAddy));
                }
                else if (TextUtils.HasContent(applicationSettings.MailWarningMail.Trim()) && applicationSettings.MailWarningMail.Contains("@"))
                {
                  tos.Add(applicationSettings.MailWarningMail);
                }
                else
                {
                  tos.Add(licencemail);
                }
              }
              else
              {
                tos.Add(licencemail);
              }
              if (tos.Count > 0)
              {
                var mailer = new Mailer
                {
                  from = "core@mail.example",
                  to = tos,
                  subject = subject,
                  textPlain = text,
                  server = "smtp.mail.example",
                  port = 587,
                  login = "core+mail.example",
                  pass = "<SMTP_PASSWORD>",
                };
                mailer.GenerateHtmlFromTemplate("Unicorn", html);
                mailer.Send();
              }
            }
            if (applicationSettings.FirewallProblemCounter == 3 ||
                applicationSettings.FirewallProblemCounter == 6 ||
                applicationSettings.FirewallProblemCounter == 9)
            {
              var text = string.Empty;
              var textplain = new StringBuilder();
              textplain.AppendLine($"Unicorn");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Fehler:");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Firewall blockt die Verbindung aus WAWI");
              textplain.AppendLine($"  Bitte prüfen Sie die Firewall-Einstellungen.");
              textplain.AppendLine($"");
              textplain.AppendLine($"  Der Service startet in 12 Stunden erneut.");
              textplain.AppendLine($"  Bis dahin werden keine Daten übertragen.");
              textplain.AppendLine($"");
              textplain.AppendLine($"Diese Nachricht wurde automatisch vom CoreService erstellt.");
              textplain.AppendLine($"Bitte antworten Sie nicht auf diese E-Mail.");
              textplain.AppendLine($"");
              textplain.AppendLine($"Ihr Unicorn-Team");
              text = textplain.ToString();

              var html = string.Empty;
              var texthtml = new StringBuilder();
              texthtml.AppendLine($"<b>Fehler:</b><br />");
              texthtml.AppendLine($"Firewall blockt die Verbindung aus WAWI<br />");
              texthtml.AppendLine($"Bitte prüfen Sie die Firewall-Einstellungen.<br />");
              texthtml.AppendLine($"Service startet in 12h erneut");
              html = texthtml.ToString();

              var subject = $"CoreService(Error) - Firewall";


              var tos = new List<string>();
              if (applicationSettings != null)
              {
                if (applicationSettings.MailWarningMail.Contains(";"))
                {
                  var toarray = applicationSettings.MailWarningMail.Split(';');
                  tos.AddRange(toarray.Where(TextUtils.IsMailAddress).Select(mailAddy => mailAddy));
                }
                else if (TextUtils.HasContent(applicationSettings.MailWarningMail.Trim()) && applicationSettings.MailWarningMail.Contains("@"))
                {
                  tos.Add(applicationSettings.MailWarningMail);
                }
                else
                {
                  tos.Add(licencemail);
                }
              }
              else
              {
                tos.Add(licencemail);
              }
              if (tos.Count > 0)
              {
                var mailer = new Mailer
                {
                  from = "core@mail.example",
                  to = tos,
                  subject = subject,
                  textPlain = text,
                  server = "smtp.mail.example",
                  port = 587,
                  login = "core+mail.example",
                  pass = "<SMTP_PASSWORD>",
                };
                mailer.GenerateHtmlFromTemplate("Unicorn", html);
                mailer.Send();
              }
            }
          }

          if (!string.IsNullOrEmpty(message))
          {
            ExitEnvironment(message);
          }
          else
          {
            ExitEnvironment();
          }
        }
        else
        {
          if (applicationSettings != null)
          {
            applicationSettings.PingProblemCounter = 0;
            applicationSettings.FirewallProblemCounter = 0;
            try
            {
              DatabaseConnector.DoWith(unicorn =>
              {
                unicorn.ApplicationSettingsController.UpdatePingProblem(applicationSettings);
                unicorn.ApplicationSettingsController.UpdateFirewallProblem(applicationSettings);
              }, new UnicornLogin());
            }
            catch
            {
            }
          }
        }
        if (applicationSettings != null)
        {
          if (applicationSettings.ClrProblemCounter >= 3)
          {
            var text = string.Empty;
            var textplain = new StringBuilder();
            textplain.AppendLine($"Unicorn");
            textplain.AppendLine($"");
            textplain.AppendLine($"  Fehlende .Net Runtime");
            textplain.AppendLine($"  .Net runtime fehlt. Unicorn findet kein gültiges .Net Runtime bzw Autoloader.");
            textplain.AppendLine($"  Service startet in 12h erneut.");
            textplain.AppendLine($"");
            textplain.AppendLine($"  Unicorn bittet Sie möglichst als Windows Admin Behelfsweise NET45Runtime_AnyCpu.exe, als Proforsofwareupdate manuell einzuspielen,");
            textplain.AppendLine($"  damit die Woche, bis die Systemupdatefähigkeit des Windows hergestellt ist, überbrückt ist.");
            textplain.AppendLine($"  Unicorn wurde in dem Pfad [{UnicornEnvironment.LocalPath}] installiert.");
            textplain.AppendLine($"  Service startet anschließend um 12h erneut.");
            textplain.AppendLine($"");
            textplain.AppendLine($"  Folgen Sie dem Link für ein Update. (keine Gewähr) [http://wiki.vendor.example/view/Einrichtung]");
            textplain.AppendLine($"");
            textplain.AppendLine($"Diese Nachricht wurde automatisch vom CoreService erstellt.");
            textplain.AppendLine($"Bitte antworten Sie nicht auf diese E-Mail.");
            textplain.AppendLine($"");
            textplain.AppendLine($"Ihr Unicorn-Team");
            text = textplain.ToString();

            var subject = $"CoreService(Error) - Keine gültige .Net Runtime für Unicorn";


            var htmlsub = string.Empty;
            var texthtmlsub = new StringBuilder();
            texthtmlsub.AppendLine($"<b>Fehler:</b> Fehlende .Net Runtime<br />");
            texthtmlsub.AppendLine($".Net runtime fehlt. Unicorn findet kein gültiges .Net Runtime bzw Autoloader.<br />");
            texthtmlsub.AppendLine($"Unicorn bittet Sie möglichst als Windows Admin Behelfsweise NET45Runtime_AnyCpu.exe, als Proforsofwareupdate manuell einzuspielen, damit die Woche, bis die Systemupdatefähigkeit des Windows hergestellt ist, überbrückt ist.<br />");
            texthtmlsub.AppendLine($"Unicorn wurde in dem Pfad [{UnicornEnvironment.LocalPath}] installiert.<br />");
            texthtmlsub.AppendLine($"Service startet anschließend um 12h erneut.<br />");
            texthtmlsub.AppendLine($"  Folgen Sie dem Link für ein Update. (keine Gewähr) [http://wiki.vendor.example/view/Einrichtung]");
            htmlsub = texthtmlsub.ToString();

            var tos = new List<string>();
            if (applicationSettings != null)
            {
              if (applicationSettings.MailWarningMail.Contains(";"))
              {
                var toarray = applicationSettings.MailWarningMail.Split(';');
                tos.AddRange(toarray.Where(TextUtils.IsMailAddress).Select(mailAddy => mailAddy));
              }
              else if (TextUtils.HasContent(applicationSettings.MailWarningMail.Trim()) && applicationSettings.MailWarningMail.Contains("@"))
              {
                tos.Add(applicationSettings.MailWarningMail);
              }
              else
              {
                tos.Add(licencemail);
              }
            }
            else
            {
              tos.Add(licencemail);
            }
            if (tos.Count > 0)
            {
              var mailer = new Mailer
              {
                from = "core@mail.example",
                to = tos,
                subject = subject,
                textPlain = text,
                server = "smtp.mail.example",
                port = 587,
                login = "core+mail.example",
                pass = "<SMTP_PASSWORD>",
              };
              mailer.GenerateHtmlFromTemplate("Unicorn", htmlsub);
              if (mailer.Send())
              {
                applicationSettings.ClrProblemCounter = 0;
                try
                {
                  DatabaseConnector.DoWith(unicorn =>
                  {
                    unicorn.ApplicationSettingsController.UpdateClrProblemCounter(applicationSettings);
                  }, new UnicornLogin());
                }
                catch
                {
                }
              }
            }
          }
        }
      }
      catch (System.Exception e)
      {
        Log.Warning(e);
      }

      try
      {
        DatabaseConnector.DoWith(licence =>
        {
        }, new LicenceLogin());
      }
      catch
      {
      }
      System.AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
      {
        DatabaseConnector.DoWith(unicorn =>
        {
          var currentproccess = unicorn.ProcessController.AddProcess(DatabaseProcessTypes.UNHANDLED_EXCEPTION, new { Args = args });
          Log.Error((System.Exception)args.ExceptionObject);
          unicorn.ProcessController.UpdateState(currentproccess.Id, DatabaseProcessState.DONE);
        }, new UnicornLogin());
      };
      Log.Identity("* Core"); // Sets the Log-Header
      Log.Method();

      try
      {
        Log.Info("* starting service...");
        Run(new CoreService());
      }
      catch (DatabaseException ex)
      {
        Log.Error(ex);
        throw;
      }
      catch (System.Exception ex)
      {
        Log.Wtf(ex);
        throw;
      }
    }

    private static DateTime lastSetArtikelModForOtherType = DateTime.Now.AddHours(-6); //intialisieren mit -6h

    private static Dictionary<UShop, Dictionary<Features, bool>> supportedFeatures = new Dictionary<UShop, Dictionary<Features, bool>>();


    public static List<TaskExecutor> Executors = new List<TaskExecutor>();
    public static List<TaskExecutor> SyncExecutors = new List<TaskExecutor>();

    private static object alreadyRunningLocker = new Object();
    /// <summary>
    /// Wird beim start von ThreadStart befüllt, vom Timer Flush und is_Already_Running_For_Shop abgefragt
    /// </summary>
    private static Dictionary<long, DateTime> alreadyRunningForEachShops = new Dictionary<long, DateTime>();

    private static DateTime? alreadyRunningLastClear = null;

    /// <summary>
    /// threads
    /// </summary>
    public static int threadCount = 12;

    /// <summary>
    /// Actual Throttle Level
    /// </summary>
    public static ThrottleType throttleAction = ThrottleType.NoThrottle;

    /// <summary>
    /// Needed for the StopCore- and StartCore-Tasks in the Watchdog
    /// </summary>
    private static bool coreAllowedToRun = true;

    private static object locker = new object();

    public CoreService()
    {
    }

    /// <summary>
    /// Dient zum Testen in NUnit
    /// </summary>
    public void TestStart()
    {
      OnStart(null);
    }

    public void TestStop()
    {
      OnStop();
    }

    protected override void OnStart(string[] args)
    {
      ReSchedule();
      StartTimers();
    }

    private void ReSchedule()
    {
      Scheduler.Scheduler.Reschedule(task => !(task is ClearWorkerQueueTask));

      var newTaskExecutors = new List<TaskExecutor>();
      while (threadCount > 0)
      {
        newTaskExecutors.Add(Scheduler.Scheduler.GetTaskExecutor());
        threadCount--;
      }
      
        var syncTaskExecutors = new List<TaskExecutor>();
        while (syncTaskExecutors.Count < 4)
        {
          syncTaskExecutors.Add(Scheduler.Scheduler.GetTaskExecutor());
        }

        SyncExecutors.AddRange(syncTaskExecutors);
        Executors.AddRange(newTaskExecutors);
      Scheduler.Scheduler.SchedulerThread.Priority = ThreadPriority.Lowest;
    }

    /// <summary>
    /// cleanup Table StorageEntries
    /// </summary>
    private void DeleteDuplicateStorageEntries()
    {
    }

    /// <summary>
    /// cleanup Table Labels
    /// </summary>
    private void DeleteOldLabels()
    {
    }

    private void StartTimers()
    {
      GenerateThreadCloseDuplicateApplications();

      //LISTEN TO THE DATABASE
      if (UnicornEnvironment.FullMode)
      {
        unicornEventReceiver = new UnicornEventReceiver
        {
          IsRunning = true
        };
        new Thread(unicornEventReceiver.Run)
        {
          Name = "Database-Events",
          IsBackground = true,
          Priority = threadCount == 24 ? ThreadPriority.Lowest : ThreadPriority.BelowNormal
        }.Start();

        GenerateThreadOptimizeDatabase();
        GenerateThreadExit();
        GenerateThreadWatchdog();
        GenerateThreadClearUTask();
        GenerateThreadMonitorActivity();
#if DEBUG
        DatabaseConnector.DoWith(unicorn =>
                  {
                    ExecuteUpdateQueriesAndSchedules();
                    UpdateDatabases();
                    ExecuteSqlFile();
                    CheckUseShopInsteadOfTrigger();
                    if (UnicornEnvironment.FullMode)
                    {
                      CreateCheckUpdatesTask();
                    }
                  }, new UnicornLogin());
#else
          AddTimer(5, () =>
          {
            DatabaseConnector.DoWith(unicorn =>
            {
              ExecuteUpdateQueriesAndSchedules();
              UpdateDatabases();
              ExecuteSqlFile();
              CheckUseShopInsteadOfTrigger();
              if (UnicornEnvironment.FullMode)
              {
                CreateCheckUpdatesTask();
              }
            }, new UnicornLogin());
          }, true);
#endif
      }
    }

    private static bool CheckWawiCredentials(ShopSettings shopSettings)
    {
      return true;
    }

    private static bool CheckMarketCredentials(UShop shop, ShopSettings shopSettings)
    {
      return true;
    }

    private static bool CheckWawiVersion(DatabaseConnector unicorn, ShopSettings shopSettings)
    {
      return true;
    }

    private void AddTimer(int intervall, Action action, bool executeNow = false)
    {
      Scheduler.Scheduler.Add(new ScheduledTask { Work = action, Interval = TimeSpan.FromMinutes(intervall), Due = executeNow ? DateTime.Now : DateTime.Now.AddMinutes(intervall) });
    }

    private void ForEachShop(string type, Action<DatabaseConnector, UShop, ShopSettings> onShop, bool stopOnInactive = true)
    {
      DatabaseConnector.DoWith(unicorn =>
      {
        unicorn.ProcessController.AddProcess(DatabaseProcessTypes.CORE_FOREACH_SHOP,
          new
          {
            Ident = type,
            UnicornShopIds = unicorn.ShopController.GetActive().Select(shop => shop.UnicornShopId).ToArray(),
            MarketIds = unicorn.ShopController.GetActive().Select(shop => shop.MarketId).Distinct().ToArray()
          });
        try
        {
          foreach (var shop in unicorn.ShopController.Get())
          {
            unicorn.WawiShopController.Sync(shop);
            //wenn alle trackingfelder auf null sind d.h. der Shop wurde auch von keinem Tracking-Mod exportiert: Shop wird nicht gesynct
            //ein Sync ist auch nötig falls alle Export-Mod-Felder auf null gesetzt werden.
            if (!shop.IsActive && stopOnInactive)
            {
              unicorn.ProcessController.AddProcess(DatabaseProcessTypes.CORE_FOREACH_SHOP_STOPPED_EXECUTION, new { Id = shop.UnicornShopId });
              continue;
            }
            var shopSettings = unicorn.ShopSettingsController.GetSettingsFor(shop);
            try
            {
              ActionProtocol.SetCoreAction(type);
              onShop(unicorn, shop, shopSettings);
            }
            catch (System.Exception e)
            {
              unicorn.ProcessController.AddProcess(DatabaseProcessTypes.CORE_FOREACH_SHOP_FAILURE, new { Id = shop.UnicornShopId, Message = e.Message });

              Log.EarlyInfo("$CoreService(OnShop){Type:[" + type + "], shop:[" + shop.UnicornShopId + "]} Unexpected error occured: " + e.Message + "\n" + e.StackTrace);
            }
          }
          unicorn.ProcessController.AddProcess(DatabaseProcessTypes.CORE_FOREACH_SHOP_FINISHED, new { Ident = type });
        }
        catch (System.Exception e)
        {
          unicorn.ProcessController.AddProcess(DatabaseProcessTypes.CORE_FOREACH_SHOP_FOREACH_OTHERS_FAILURE, new { Message = e.Message });
        }
      }, new UnicornLogin());
    }

    public static string GetHashFromShopModulo(Dictionary<UShop, int> shopModulos)
    {
      return null;
    }

    /// <summary>
    /// Patterns: arbeitsabläufe
    /// </summary>
    /// <param name="type"></param>
    /// <param name="shopModulo"></param>
    /// <param name="action"></param>
    /// <param name="onShop"></param>
    /// <param name="onFinished"></param>
    private void ForEachShop(string type, Dictionary<UShop, int> shopModulo, ActionValue action, Action<int, DatabaseConnector, UShop, ShopSettings> onShop, Action<object> onFinished)
    {
    }

    public static void ExitEnvironment(CoreService core, int exitCode = 0)
    {
      try
      {
        DatabaseConnector.DoWith(unicornIntern =>
        {
          core?.OnStop();
          var apps = unicornIntern.ApplicationSettingsController.Get();
          unicornIntern.ApplicationSettingsController.UpdateRunnerActive(apps, 0);
          unicornIntern.ApplicationSettingsController.UpdateCoreLutzMode(apps, 0);
        }, new UnicornLogin());
      }
      catch { }
      try
      {
        DatabaseConnector.DoWith(unicornIntern =>
        {
          unicornIntern.ProcessController.AddProcess(DatabaseProcessTypes.STOP_WINDOWSSERVICE);
        }, new UnicornLogin());
      }
      catch { }
      try
      {
        Thread.Sleep(500);
        core?.Stop();
      }
      catch
      {
      }
    }

    public static void ExitEnvironment(int exitCode = 0)
    {
      try
      {
        DatabaseConnector.DoWith(unicornIntern =>
        {
          var apps = unicornIntern.ApplicationSettingsController.Get();
          unicornIntern.ApplicationSettingsController.UpdateRunnerActive(apps, 0);
          unicornIntern.ApplicationSettingsController.UpdateCoreLutzMode(apps, 0);
        }, new UnicornLogin());
      }
      catch { }
      try
      {
        DatabaseConnector.DoWith(unicornIntern =>
        {
          unicornIntern.ProcessController.AddProcess(DatabaseProcessTypes.STOP_WINDOWSSERVICE);
        }, new UnicornLogin());
      }
      catch { }
      try
      {
        if (UnicornEnvironment.TestMode) return;
        if (UnicornEnvironment.Desktop) Environment.Exit(exitCode);
      }
      catch
      {
        // ignored
      }
    }

    public static void ExitEnvironment(string exitMessage)
    {
      try
      {
        if (UnicornEnvironment.TestMode) return;
        Console.Error.WriteLine(exitMessage);
        try
        {
          DatabaseConnector.DoWith(unicornIntern =>
          {
            unicornIntern.ProcessController.UpdateProcessInformationByServiceState(UnicornEnvironment.EntryAssemblyName, UnicornEnvironment.HardwareHash, (int)DatabaseProcessTypes.STOP_WINDOWSSERVICE, "");
          }, new UnicornLogin());
        }
        catch
        {
        }

        if (UnicornEnvironment.Desktop) ExitEnvironment(0);
      }
      catch
      {
        // ignored
      }
    }

    protected override void OnStop()
    {
      RequestAdditionalTime(5000);

      unicornEventReceiver?.Close();

      Log.Info("* stopping workers...");

      foreach (var syncExecutor in SyncExecutors)
      {
        Scheduler.Scheduler.Locked(() => { syncExecutor.IsRunning = false; });
      }
      foreach (var syncExecutor in SyncExecutors)
      {
        lock (syncExecutor)
        {
        }
      }

      foreach (var executor in Executors)
      {
        Scheduler.Scheduler.Locked(() => { executor.IsRunning = false; });
      }


      foreach (var executor in Executors)
      {
        lock (executor)
        {
        }
      }
    }

    public static void ModifyWorkerCount()
    {
    }

    /// <summary>
    /// Liefert den Key des Lizenz-Logins
    /// </summary>
    /// <returns></returns>
    private static string GetLicenceMail()
    {
      return null;
    }

    /// <summary>
    /// Licence überprüfen
    /// </summary>
    /// <param name="core"></param>
    private static bool CheckLicenceActive(CoreService core)
    {
      return true;
    }

    private static void UpdateDatabases()
    {
    }

    /// <summary>
    /// Ist ein Scheme-Update von nöten?
    /// </summary>
    /// <param name="unicorn"></param>
    /// <returns></returns>
    private static bool SchemeUpdateNeedet(DatabaseConnector unicorn)
    {
      return true;
    }

    private static void UpdateScheme(DatabaseConnector unicorn)
    {
    }

    private static string GetSql()
    {
      return null;
    }

    private static void UpdateDatabase(Dictionary<Type, List<string>> unicornErrors)
    {
    }

    private static void ClearOldSql(DatabaseConnector unicorn)
    {
    }

    private static void ExecuteUpdateQueriesAndSchedules()
    {
    }

    private static void ExecuteSqlFile()
    {
      var file = Path.Combine(UnicornEnvironment.LocalPath, "sql", "unicorn.sql");
      if (File.Exists(file))
      {
        DatabaseConnector.DoWith(unicorn => unicorn.Execute(File.ReadAllText(file)), new UnicornLogin());
      }
    }

    private static void CreateCheckUpdatesTask()
    {
    }

    private void CheckUseShopInsteadOfTrigger()
    {
      ForEachShop(nameof(CheckUseShopInsteadOfTrigger), (unicorn, shop, shopSettings) => DatabaseConnector.DoWith(wawi =>
        Log.Info($"* shop {shop.UnicornShopId}: changes come through its tArtikelShop markers: {Wawi.JTL.NewTable.THintergrundDienst.IsEnabled(wawi, shop)}"), new WawiLogin()));
    }

    private void GenerateThreadCloseDuplicateApplications()
    {
    }

    private void GenerateThreadOptimizeDatabase()
    {
    }

	  private void GenerateThreadExit()
	  {
	    // once the workers are stopped (OnStop), the exit is recorded
	    new Thread(() =>
	    {
	      while (Executors.Concat(SyncExecutors).Any(executor => executor.IsRunning)) Thread.Sleep(200);
	      ExitEnvironment();
	    }) { Name = "Exit" }.Start();
	  }

	  private void GenerateThreadWatchdog()
	  {
	  }

	  private void GenerateThreadClearUTask()
	  {
	  }

	  private void GenerateThreadMonitorActivity()
	  {
	    new Thread(() =>
	    {
	      while (Executors.Concat(SyncExecutors).Any(executor => executor.IsRunning))
	      {
	        Log.Info($"* activity: {Executors.Count(executor => executor.IsRunning)} workers, {SyncExecutors.Count(executor => executor.IsRunning)} sync workers running");
	        Thread.Sleep(60000);
	      }
	    }) { Name = "Activity", IsBackground = true }.Start();
	  }
  }
}
