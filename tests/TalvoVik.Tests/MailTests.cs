/*
 * Checks the mail path: File > Send with a row range selected, and a send whose event text does
 * not fit Latin-1. Receive plays a one-shot SMTP server on the loopback port from the
 * configuration and returns the message body. The first test opens the mail form from the menu,
 * first tries a send with no recipient and then a real one, and finally decodes the base64
 * attachment to compare its rows with the chart data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class MailTests : WindowTests
    {
        // Just enough SMTP for one mail; returns what came after DATA.
        static string Receive(TcpListener l)
        {
            // Serves exactly one connection and returns once the client sends QUIT or closes the
            // stream.
            using (var c = l.AcceptTcpClient())
            {
                var r = new StreamReader(c.GetStream());
                // SMTP needs CRLF line ends and replies that go out at once, or the client would
                // wait for them forever.
                var w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                var data = new StringBuilder();
                bool inData = false;
                w.WriteLine("220 test");
                for (string line; (line = r.ReadLine()) != null; )
                {
                    // In data mode every line up to the lone dot is collected with "\n", so the
                    // blank line between part headers and body shows up later as "\n\n". Any
                    // command other than DATA or QUIT just gets 250.
                    if (inData) { if (line == ".") { inData = false; w.WriteLine("250 ok"); } else data.Append(line + "\n"); }
                    else if (line.StartsWith("DATA")) { inData = true; w.WriteLine("354 go"); }
                    else if (line.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 ok");
                }
                return data.ToString();
            }
        }

        [Fact]
        public void FileSendMailsTheSelectedRows()
        {
            var smtp = new SmtpClient();
            Assert.Equal("127.0.0.1", smtp.Host);               // App.config: never the code's fallback server
            // Listening starts before the send, so the client's connection cannot be refused.
            var listener = new TcpListener(IPAddress.Loopback, smtp.Port);
            listener.Start();
            var mail = Task.Run(() => Receive(listener));

            // Five samples ten minutes apart, with an event note on the third.
            var main = MainWindow(Enumerable.Range(0, 5).Select(i => new DateTime(2024, 3, 5, 14, 10 * i, 0)).ToArray(), new[] { 4.5, 5.25, 6, 7.75, 8 },
                new[] { "", "", "door open", "", "" }, new FrmMainMed.Chip { sClientNo = "7", sClientName = "Meier", sRomId = "41" });
            var ib = Get<iButton.TalvoVikHandling>(main, "iButton");
            // The selection covers rows 1 to 3 inclusive, which the last assertion expects as the
            // attachment's data rows.
            Set(main, "intSelVon", 1);
            Set(main, "intSelBis", 3);

            Reg.SetValue("EmailTO", "office@example.org");
            FrmMail frm = null;
            string to = null;
            var seen = new List<string>();
            // The menu click blocks in the mail form's modal loop. This UI-thread timer ticks
            // inside that loop, finds the visible form and stops itself, so the steps run only
            // once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frm = Application.OpenForms.OfType<FrmMail>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                timer.Stop();
                to = frm.txtTo.Text;
                // The first click, with To emptied, must produce the form's own error box. The
                // second click, after To is restored and From is filled, sends.
                frm.txtTo.Text = "";                            // the form's own check first
                seen.AddRange(Dialogs.Run(() => ((Button)frm.Controls["cmdSend"]).PerformClick(), DialogResult.OK));
                frm.txtTo.Text = to;
                frm.txtFrom.Text = "lab@example.org";
                seen.AddRange(Dialogs.Run(() => ((Button)frm.Controls["cmdSend"]).PerformClick(), DialogResult.OK));
            };
            timer.Start();
            Get<MenuItem>(main, "mnuFileSend").PerformClick();
            // Stopped only after the click returns, which happens after both sends have run.
            listener.Stop();
            main.Dispose();

            Assert.Equal("office@example.org", to);             // File > Send opened the data mail
            Assert.Equal(2, seen.Count);
            Assert.StartsWith("TalvoVik Send Mail Error", seen[0]);  // empty To
            Assert.StartsWith("TalvoVik Mail", seen[1]);
            Assert.True(mail.Wait(10000));
            Assert.Contains("Subject: TalvoVik TempData", mail.Result);
            // Captures the base64 lines after the attachment's filename headers and the blank
            // line, up to the first character outside the base64 set.
            string b64 = Regex.Match(mail.Result, @"filename=.*\n\n([\w+/=\n]+)").Groups[1].Value;
            // Code page 28591 is Latin-1. The rows split on CRLF, and empty entries are dropped.
            string[] rows = Encoding.GetEncoding(28591).GetString(Convert.FromBase64String(b64)).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The header row holds client number, client name, ROM id and the current culture
            // name, separated by tabs.
            Assert.Equal("7\tMeier\t41\t" + System.Globalization.CultureInfo.CurrentCulture.Name, rows[0]);
            Assert.Equal(new[] { 1, 2, 3 }.Select(i => ib.xval[i] + "\t" + ib.yval[i] + "\t" + FrmMainMed.asEvents[i]), rows.Skip(1));
        }

        [Fact]
        public void SendWithAnEventBeyondLatin1TellsTheUser()
        {
            // The second event holds a euro sign, which Latin-1 cannot encode, so the send must
            // stop with a message box instead of mailing.
            var frm = new FrmMail(new[] { 4.5, 5.0 }, new[] { DateTime.Today, DateTime.Today.AddMinutes(10) }, new[] { "", "5 € Kaffee" }, 0, 1, new FrmMainMed.Chip());
            frm.txtTo.Text = frm.txtFrom.Text = "lab@example.org";
            Assert.StartsWith("TalvoVik: Email", Dialogs.Run(() => Call(frm, "cmdSend_Click", frm, EventArgs.Empty)).Single());
            frm.Dispose();
        }
    }
}
