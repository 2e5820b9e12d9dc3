/*
 * Sends mail with SmtpClient on the background thread of an Android AsyncTask and reports the
 * outcome in a toast. OnPreExecute shows a spinner dialog, DoInBackground sends the business mail
 * and then any customer copy, and OnPostExecute dismisses the dialog and shows the done text or a
 * failure text. The _sent field carries the outcome from the background step to the UI step. Host,
 * port, sender and pickup folder are static and read from environment variables once, when the
 * type is first used.
 */
using System;
using System.IO;
using System.Net.Mail;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace mitaVo
{
    // Sends an HTML mail to a business and, where the customer gave an address, a confirmation to the customer.
    // The constructor starts the sending: most callers only construct it, a few also call Execute().
    public class emailAsyncClass : AsyncTask
    {
        // the app's mail server; with a pickup folder each mail is written there as a file instead of being sent to the host
        public static string mailHost = System.Environment.GetEnvironmentVariable("MITAVO_MAIL_HOST") ?? "localhost";
        /// <summary>
        /// The port is parsed during type initialisation, so a non-numeric MITAVO_MAIL_PORT makes
        /// the first use of the class throw instead of failing one send.
        /// </summary>
        public static int mailPort = Convert.ToInt32(System.Environment.GetEnvironmentVariable("MITAVO_MAIL_PORT") ?? "25");
        public static string mailFrom = System.Environment.GetEnvironmentVariable("MITAVO_MAIL_FROM") ?? "sales@dalteren.example";
        /// <summary>
        /// Null when the variable is unset, which leaves the client delivering over the network to
        /// mailHost and mailPort.
        /// </summary>
        public static string mailPickupFolder = System.Environment.GetEnvironmentVariable("MITAVO_MAIL_PICKUP");

        Activity _context;
        ProgressDialog pg;
        string _toEmail, _subject, _body, _doneText, _progressText;
        string _cusEmail, _cusSubject, _cusName, _businessName, _ccEmail, _bccEmail;
        /// <summary>
        /// Written in DoInBackground and read in OnPostExecute, which runs after it on the UI
        /// thread.
        /// </summary>
        bool _sent;

        public emailAsyncClass(Activity context, string toEmail, string subject, string body, string doneText, string progressText,
            string cusEmail, string cusSubject, string cusName, string businessName, string ccEmail, string bccEmail) : base()
        {
            this._context = context;
            this._toEmail = toEmail;
            this._subject = subject;
            this._body = body;
            this._doneText = doneText;
            this._progressText = progressText;
            this._cusEmail = cusEmail;
            this._cusSubject = cusSubject;
            this._cusName = cusName;
            this._businessName = businessName;
            this._ccEmail = ccEmail;
            this._bccEmail = bccEmail;

            // Starting here means every field must be assigned above, and OnPreExecute runs on the
            // constructing thread before a subclass constructor body runs.
            base.Execute();
        }

        // already started by the constructor: a caller's own Execute() returns the running task
        public new AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            return this;
        }

        protected override void OnPreExecute()
        {
            base.OnPreExecute();
            //show sending message
            try
            {
                // If the dialog cannot be created or shown, sending still goes ahead; pg may then
                // be null, and the Dismiss call in OnPostExecute is wrapped for that.
                pg = new ProgressDialog(_context);
                pg.SetMessage(_progressText);
                pg.SetProgressStyle(ProgressDialogStyle.Spinner);
                pg.Show();
            }
            catch
            {

            }
        }

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            try
            {
                SmtpClient client = new SmtpClient(mailHost, mailPort);
                if (!string.IsNullOrEmpty(mailPickupFolder))
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    // CreateDirectory creates the folder when it is missing and returns it, and
                    // FullName gives the client the full path instead of a relative one.
                    client.PickupDirectoryLocation = Directory.CreateDirectory(mailPickupFolder).FullName;
                }

                // An address the MailMessage constructor cannot parse throws here; the catch below
                // turns that into a failed send.
                MailMessage mail = new MailMessage(mailFrom, _toEmail, _subject, _body);
                mail.IsBodyHtml = true;
                // CC and BCC are added only when given, so an empty string adds no recipient.
                if (!string.IsNullOrEmpty(_ccEmail))
                    mail.CC.Add(_ccEmail);
                if (!string.IsNullOrEmpty(_bccEmail))
                    mail.Bcc.Add(_bccEmail);
                // The business mail goes first, so if it fails the customer copy is never
                // attempted, and a failure in the customer copy reports the whole task as failed.
                client.Send(mail);

                //confirmation to the customer
                if (!string.IsNullOrEmpty(_cusEmail))
                {
                    // The customer copy opens with a greeting naming the customer and the
                    // business, then repeats the business body unchanged.
                    MailMessage cusMail = new MailMessage(mailFrom, _cusEmail, _cusSubject,
                        "Dear " + _cusName + ",<br/><br/>Thank you. Your details below have been sent to " + _businessName + ".<br/><br/>" + _body);
                    cusMail.IsBodyHtml = true;
                    client.Send(cusMail);
                }
                _sent = true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
                _sent = false;
            }
            // The bool is converted to a Java object for the AsyncTask result, but OnPostExecute
            // reads _sent and not this value.
            return _sent;
        }

        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);
            //hide sending message
            try
            {
                pg.Dismiss();
            }
            catch
            {

            }
            // The toast uses the caller's done text on success and a fixed failure text otherwise.
            Toast.MakeText(_context, _sent ? _doneText : "Unable to send.", ToastLength.Short).Show();
        }
    }
}
