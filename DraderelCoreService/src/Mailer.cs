using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using Draderel.Common.Logging;

namespace Draderel.Core.Mailer
{
    // CoreService imports this namespace; the class Mailer lives in Draderel.Core.Service, where CoreService finds it.
}

namespace Draderel.Core.Service
{
    /// <summary>
    /// A mail of the service, sent over SMTP with its plain text and its HTML body. The settings SmtpHost and SmtpPort
    /// of the .config, where present, send it to another server than the one the service names (here: this machine).
    /// </summary>
    public class Mailer
    {
        public string from;
        public List<string> to;
        public string subject;
        public string textPlain;
        public string server;
        public int port;
        public string login;
        public string pass;
        private string html;

        /// <summary>The HTML body: the html text in the named template (a page headed by its name).</summary>
        public void GenerateHtmlFromTemplate(string template, string text)
        {
            html = $"<html><head><meta charset=\"utf-8\"><title>{template}</title></head><body><h2>{template}</h2>{text}</body></html>";
        }

        /// <summary>Sends the mail; whether it went out.</summary>
        public bool Send()
        {
            try
            {
                var smtpPort = ConfigurationManager.AppSettings["SmtpPort"];
                using (var message = new MailMessage { From = new MailAddress(from), Subject = subject, Body = textPlain })
                using (var client = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"] ?? server, smtpPort == null ? port : int.Parse(smtpPort)))
                {
                    to.ForEach(message.To.Add);
                    if (html != null)
                    {
                        message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(html, Encoding.UTF8, MediaTypeNames.Text.Html));
                    }
                    client.Credentials = new NetworkCredential(login, pass);
                    client.Send(message);
                }
                return true;
            }
            catch (System.Exception e)
            {
                Log.Warning(e);
                return false;
            }
        }
    }
}
