/*
 * Sends one HTML mail and reports the result as true or false instead of throwing. SendMail
 * matches the host it is given against the appSettings names GmailSmtpName and YahooSmtpName,
 * which fall back to the usual Gmail and Yahoo host names, and hands a match to that provider's
 * form. Any other host goes straight to Send. Every path ends in Send, which receives the port and
 * the SSL flag as text and builds both the message and the client.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;

namespace Common
{
    /// <summary>
    /// Sends HTML mail through System.Net.Mail. The Gmail and Yahoo forms take their server from
    /// appSettings (GmailSmtpHost/GmailSmtpPort/GmailSmtpSsl, YahooSmtpHost/...); the plain form
    /// takes the server it is given, on appSettings SmtpPort/SmtpSsl. Each returns false when the
    /// mail could not be sent.
    /// </summary>
    public class Emailtopic
    {
        public bool SendMail(string to, string from, string subject, string htmlBody, string password, string smtpHost)
        {
            // The comparison is exact and case-sensitive, so "SMTP.gmail.com" takes the plain
            // path, with SmtpPort and SmtpSsl, instead of the Gmail form.
            if (smtpHost == Setting("GmailSmtpName", "smtp.gmail.com"))
                return SendGmailMail(to, from, subject, htmlBody, password);
            if (smtpHost == Setting("YahooSmtpName", "smtp.mail.yahoo.com"))
                return SendYahooMail(to, from, subject, htmlBody, password);
            return Send(to, from, subject, htmlBody, password, smtpHost, Setting("SmtpPort", "25"), Setting("SmtpSsl", "false"));
        }

        public bool SendGmailMail(string to, string from, string subject, string htmlBody, string password)
        {
            return Send(to, from, subject, htmlBody, password, Setting("GmailSmtpHost", "smtp.gmail.com"), Setting("GmailSmtpPort", "587"), Setting("GmailSmtpSsl", "true"));
        }

        public bool SendYahooMail(string to, string from, string subject, string htmlBody, string password)
        {
            return Send(to, from, subject, htmlBody, password, Setting("YahooSmtpHost", "smtp.mail.yahoo.com"), Setting("YahooSmtpPort", "587"), Setting("YahooSmtpSsl", "true"));
        }

        /// <summary>
        /// A missing or empty appSetting gives the fallback, so every key used here has a default.
        /// </summary>
        private string Setting(string key, string fallback)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        private bool Send(string to, string from, string subject, string htmlBody, string password, string host, string port, string ssl)
        {
            try
            {
                using (MailMessage message = new MailMessage(from, to, subject, htmlBody))
                {
                    message.IsBodyHtml = true;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    message.SubjectEncoding = System.Text.Encoding.UTF8;
                    // A port setting that is not a whole number, or an SSL setting that is not
                    // "true" or "false" text, throws here, and the caller gets false.
                    SmtpClient client = new SmtpClient(host, Convert.ToInt32(port));
                    client.EnableSsl = Convert.ToBoolean(ssl);
                    // Credentials are sent only with SSL. Without it the mail goes out with no
                    // login, and the password is not used.
                    if (client.EnableSsl)
                        client.Credentials = new NetworkCredential(from, password);
                    client.Send(message);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
