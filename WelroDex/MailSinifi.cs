/*
 * Validates e-mail syntax with a regular expression and sends one HTML message over SMTP to every
 * recipient collected beforehand. The caller sets the public fields, adds recipients with
 * AliciMailEkle, then calls MailYolla, which reads all of that state when it builds the message.
 * Failures are reported only as a false result.
 */
using System;
using System.Collections;
using System.Net.Mail;
using System.Net;
using System.Text.RegularExpressions;

namespace WelroDex
{
    public class MailSinifi
    {
        /// <summary>
        /// Input Mail
        /// </summary>
        /// <param name="Email"></param>
        /// <returns></returns>
        public bool EmailDogrulama(string Email)//Mail doğrulama
        {
            // The domain is either a bracketed dotted-number prefix or one or more labels each
            // ending in a dot, followed by a final part of two or more letters or one to three
            // digits, with an optional closing bracket.
            string EmailPattern = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                  @".)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";

            Regex EmailReg = new Regex(EmailPattern);

            if (EmailReg.IsMatch(Email))
                return true;
            else
                return false;
        }

        public string baslik = "";
        public string icerik = "";
        public string kullaniciAdi = "";
        public string sifre = "";
        public string smtpAdresi;
        public int port = 587;                  //Default Port
        public string attach = "";              //Gönderilmek istenen dosya
        public bool EnableSsl = false;
        /// <summary>
        /// SmtpClient.Timeout is in milliseconds, so the default is 100 seconds.
        /// </summary>
        public int TimeOut = 100000;
        public string gonderenMail = "";

        //Alıcı Mailler objesi
        ArrayList aliciMail = new ArrayList();

        /// <summary>
        /// Mail Alıcılar ekler
        /// </summary>
        /// <param name="mail">Mail Adresi</param>
        public void AliciMailEkle(string mail)
        {
            // Addresses are stored as given, with no format or duplicate check, and each becomes a
            // To recipient when the mail is sent.
            aliciMail.Add(mail);
        }
        /// <summary>
        /// Mail Gönder
        /// </summary>
        /// <returns>Başarılı/Başarısız</returns>
        public bool MailYolla()
        {
            //Eğer Alıcı Yoksa
            if (aliciMail.Count == 0)
                return false;

            MailMessage message = null;
            System.Net.Mail.SmtpClient smtp = null;
            try
            {
                message = new MailMessage();
                smtp = new System.Net.Mail.SmtpClient(smtpAdresi);

                message.From = new MailAddress(gonderenMail);
                for (int i = 0; i < aliciMail.Count; i++)
                {
                    message.To.Add(aliciMail[i].ToString());
                }
                message.IsBodyHtml = true;
                message.Subject = baslik;
                message.Body = icerik;
                // An empty attach means no attachment; otherwise the path is opened as a file, and
                // a missing file ends in the catch below as a false result.
                if (attach != "")
                {
                    Attachment attachment = new Attachment(attach);
                    message.Attachments.Add(attachment);
                }
                smtp.Timeout = TimeOut;
                smtp.Port = port;
                smtp.Credentials = new NetworkCredential(kullaniciAdi, sifre);
                smtp.EnableSsl = EnableSsl;
                smtp.Send(message);
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a malformed address, an unreadable attachment or an SMTP
                // error, becomes false with no detail.
                return false;
            }
            finally
            {
                if (message != null) message.Dispose();   // ekteki dosyayı da kapatır
                if (smtp != null) smtp.Dispose();
            }
        }
    }
}
