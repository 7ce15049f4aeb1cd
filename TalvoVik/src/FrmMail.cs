/*
 * Shows a small dialog that collects sender and receiver details and sends one email in one of
 * three modes. The mode is chosen by which constructor is used: a measurement export of selected
 * temperature rows, a support request that can attach the debug log, or an adapter registration
 * for any other function string. The constructors prefill the fields, partly from the registry,
 * and store the data. cmdSend_Click validates the fields, builds the attachment bytes for the
 * current mode and hands everything to Mail, which picks an SMTP client and sends. Sender fields
 * are written back to the registry so the next dialog starts with them.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.Diagnostics;
using System.Net;
using System.Net.Mime;
using System.IO;

namespace TalvoVik
{
    /// <summary>
    /// Zusammenfassung für FrmMail.
    /// </summary>
    public class FrmMail : System.Windows.Forms.Form
    {

        internal System.Windows.Forms.TextBox txtTo;
        internal System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Button cmdSend;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblMeldung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.HelpProvider hlpMail;
        internal System.Windows.Forms.CheckBox chkDebugFile;
        private System.Windows.Forms.LinkLabel lblDebugFilePath;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtToName;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtFromName;
        /// <summary>
        /// Parallel arrays: index i of the timestamps, values and events together describe one
        /// measurement row.
        /// </summary>
        private DateTime[] mxVal;
        private double[] myVal;
        private string[] mEvents;
        /// <summary>
        /// Inclusive index bounds of the rows to export; both must be valid indices into all three
        /// arrays.
        /// </summary>
        private int miSelVon;
        private int miSelBis;
        private FrmMainMed.Chip mchpMessung;
        private System.ComponentModel.Container components;

        /// <summary>
        /// The default "eMail" selects the measurement branch in cmdSend_Click; only the string
        /// constructor replaces it.
        /// </summary>
        private string msFunction = "eMail";

        /// <summary>
        /// Constructor for the measurement export. It keeps the arrays and the chip by reference
        /// and leaves msFunction at "eMail".
        /// </summary>
        public FrmMail(double[] yVal, DateTime[] xVal, string[] sEvents, int iSelVon, int iSelBis, FrmMainMed.Chip chpMessung)
        {

            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            mxVal = xVal;
            myVal = yVal;
            mEvents = sEvents;
            miSelBis = iSelBis;
            miSelVon = iSelVon;
            mchpMessung = chpMessung;

            lblMeldung.Text = "Die Temperaturdaten werden jetzt an unten stehende Empfänger versandt.";
            // The debug-log controls are hidden here because this mode never attaches the log.
            chkDebugFile.Visible = false;
            chkDebugFile.Checked = false;
            lblDebugFilePath.Visible = false;
            txtBody.Text = "(zusätzliche Nachricht)";

            // Prefills all four address fields with the values the "eMail" branch of cmdSend_Click
            // saved after an earlier export.
            this.txtFrom.Text = (string)Reg.GetValue("EMailFrom", "");
            this.txtFromName.Text = (string)Reg.GetValue("EMailFromName", "");

            this.txtTo.Text = (string)Reg.GetValue("EmailTO", "");
            this.txtToName.Text = (string)Reg.GetValue("EmailToName", "");

        }

        /// <summary>
        /// Constructor for the support and registration modes. "Support" enables the debug-log
        /// option; any other string is treated as an adapter registration name.
        /// </summary>
        public FrmMail(string sFunktion)
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // BugFix 0000331: Eingabe des Absender-Namens war nicht möglich da der früher eingegeben Wert 
            //                 nach kurzer Zeit wieder im Textfeld erschien.
            //               
            this.txtFromName.Text = (string)Reg.GetValue("EMailFromName", "");
            this.txtFrom.Text = (string)Reg.GetValue("EMailFrom", "");
            msFunction = sFunktion;

            switch (msFunction)
            {
                case "Support":
                    this.txtTo.Text = "support@helpdesk.example";
                    this.txtToName.Text = "TalvoVik Support";
                    lblMeldung.Text = "Die Daten über den Fehlerverlauf werden jetzt an support@helpdesk.example versandt.";

                    lblDebugFilePath.Visible = true;
                    chkDebugFile.Visible = true;
                    chkDebugFile.Checked = true;
                    txtBody.Text = "(zusätzliche Nachricht)";

                    break;
                // The registration body is built once, here, from the sender fields as they are
                // now. Edits made later to the sender fields do not update it.
                default:
                    this.txtTo.Text = "support@helpdesk.example";
                    this.txtToName.Text = "TalvoVik Registration";

                    lblMeldung.Text = "Email an " + this.txtToName.Text;
                    txtBody.Text = RM.Msg("AdapterIdentifikation", sFunktion, this.txtFromName.Text, this.txtFrom.Text);

                    chkDebugFile.Visible = false;
                    chkDebugFile.Checked = false;
                    lblDebugFilePath.Visible = false;

                    break;
            }

        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are only released on an explicit dispose, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung -
        /// Der Inhalt der Methode kann nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMail));
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.cmdSend = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblMeldung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.hlpMail = new System.Windows.Forms.HelpProvider();
            this.chkDebugFile = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtToName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFromName = new System.Windows.Forms.TextBox();
            this.lblDebugFilePath = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtTo
            // 
            resources.ApplyResources(this.txtTo, "txtTo");
            this.txtTo.Name = "txtTo";
            this.hlpMail.SetShowHelp(this.txtTo, ((bool)(resources.GetObject("txtTo.ShowHelp"))));
            // 
            // txtBody
            // 
            resources.ApplyResources(this.txtBody, "txtBody");
            this.txtBody.Name = "txtBody";
            this.hlpMail.SetShowHelp(this.txtBody, ((bool)(resources.GetObject("txtBody.ShowHelp"))));
            // 
            // cmdSend
            // 
            resources.ApplyResources(this.cmdSend, "cmdSend");
            this.cmdSend.Name = "cmdSend";
            this.hlpMail.SetShowHelp(this.cmdSend, ((bool)(resources.GetObject("cmdSend.ShowHelp"))));
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.hlpMail.SetShowHelp(this.cmdCancel, ((bool)(resources.GetObject("cmdCancel.ShowHelp"))));
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblMeldung
            // 
            resources.ApplyResources(this.lblMeldung, "lblMeldung");
            this.lblMeldung.Name = "lblMeldung";
            this.hlpMail.SetShowHelp(this.lblMeldung, ((bool)(resources.GetObject("lblMeldung.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.hlpMail.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.hlpMail.SetShowHelp(this.cmdHelp, ((bool)(resources.GetObject("cmdHelp.ShowHelp"))));
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // hlpMail
            // 
            resources.ApplyResources(this.hlpMail, "hlpMail");
            // 
            // chkDebugFile
            // 
            resources.ApplyResources(this.chkDebugFile, "chkDebugFile");
            this.chkDebugFile.Name = "chkDebugFile";
            this.hlpMail.SetShowHelp(this.chkDebugFile, ((bool)(resources.GetObject("chkDebugFile.ShowHelp"))));
            this.chkDebugFile.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.hlpMail.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // txtFrom
            // 
            resources.ApplyResources(this.txtFrom, "txtFrom");
            this.txtFrom.Name = "txtFrom";
            this.hlpMail.SetShowHelp(this.txtFrom, ((bool)(resources.GetObject("txtFrom.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.hlpMail.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // txtToName
            // 
            resources.ApplyResources(this.txtToName, "txtToName");
            this.txtToName.Name = "txtToName";
            this.hlpMail.SetShowHelp(this.txtToName, ((bool)(resources.GetObject("txtToName.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.hlpMail.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // txtFromName
            // 
            resources.ApplyResources(this.txtFromName, "txtFromName");
            this.txtFromName.Name = "txtFromName";
            this.hlpMail.SetShowHelp(this.txtFromName, ((bool)(resources.GetObject("txtFromName.ShowHelp"))));
            // 
            // lblDebugFilePath
            // 
            resources.ApplyResources(this.lblDebugFilePath, "lblDebugFilePath");
            this.lblDebugFilePath.Name = "lblDebugFilePath";
            this.lblDebugFilePath.TabStop = true;
            this.lblDebugFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDebugFilePath_LinkClicked);
            // 
            // FrmMail
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFromName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtToName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblDebugFilePath);
            this.Controls.Add(this.chkDebugFile);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMeldung);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.txtTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMail";
            this.hlpMail.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The label shows the same directory-plus-file path that the Support branch reads, so what
        /// the user opens is what gets attached.
        /// </summary>
        private void FrmMail_Load(object sender, EventArgs e)
        {
            this.lblDebugFilePath.Text = clsMain.sDataDirectory + clsMain.sDebugFile;
        }

        /// <summary>
        /// An empty receiver or sender stops the send and keeps the dialog open. Any non-empty text
        /// passes this check; malformed addresses are only rejected later by MailAddress inside
        /// Mail, which reports the error itself.
        /// </summary>
        private void cmdSend_Click(object sender, System.EventArgs e)
        {
            if (this.txtTo.Text == "")
            {
                MessageBox.Show("Please enter real receiver", "TalvoVik Send Mail Error");
                this.txtTo.Focus();
            }
            else if (this.txtFrom.Text == "")
            {
                MessageBox.Show("Please enter your own email-address", "TalvoVik Send Mail Error");
                this.txtFrom.Focus();
            }
            else
            {
                // From here the dialog is hidden and always ends with OK, even when sending failed
                // inside a branch.
                this.Hide();
                String sFilename = null;
                byte[] buffer = null;

                switch (msFunction)
                {
                    case "eMail":
                        {
                            try
                            {
                                // The addresses are saved before the data is built, so they stay
                                // stored even if building or sending the mail fails.
                                Reg.SetValue("EmailTO", this.txtTo.Text);
                                Reg.SetValue("EmailToName", this.txtToName.Text);
                                Reg.SetValue("EMailFrom", this.txtFrom.Text);
                                Reg.SetValue("EMailFromName", this.txtFromName.Text);

                                // The date part follows the current culture's short date format.
                                sFilename = "TempData" + DateTime.Now.ToShortDateString() + ".txt";
                                // Header line: client number, client name, ROM id and culture
                                // name, separated by tabs. The culture name is included because
                                // the following timestamps and values are formatted with that same
                                // culture.
                                String sText = mchpMessung.sClientNo + "\t" + mchpMessung.sClientName + "\t" + mchpMessung.sRomId
                                               + "\t" + System.Threading.Thread.CurrentThread.CurrentCulture.Name + "\r\n";

                                // When both bounds are zero, no rows are written and only the
                                // header goes out. Otherwise rows run inclusively; for example,
                                // bounds 3 and 5 give the rows at indices 3, 4 and 5.
                                if ((miSelVon + miSelBis) > 0)
                                {
                                    for (int i = miSelVon; i <= miSelBis; i++)
                                    {
                                        sText = sText + this.mxVal[i].ToString() + "\t" + this.myVal[i].ToString() + "\t" + this.mEvents[i] + "\r\n";
                                    }
                                }

                                // One byte per char. A char up to 255 keeps its code, so 'ä'
                                // becomes 0xE4. Any higher char makes the checked cast throw
                                // OverflowException. The catch below logs it and tells the user, no
                                // mail is sent, and the dialog still closes with OK.
                                buffer = new byte[sText.Length];
                                char[] chrArray = sText.ToCharArray();
                                for (int i = 0; i < sText.Length; i++)
                                {
                                    buffer[i] = checked((byte)chrArray[i]);
                                }

                                // Mail catches its own exceptions, so the catch below only sees
                                // failures that happen before this call, such as registry or
                                // encoding errors.
                                Mail(
                                    this.txtFrom.Text, this.txtFromName.Text,
                                    this.txtTo.Text, this.txtToName.Text,
                                    "TalvoVik TempData", this.txtBody.Text,
                                    sFilename, buffer
                                );
                            }
                            catch (Exception ex)
                            {
                                DebugHandler.Write("SendMail: Fehler beim Importieren der Email-Daten" + sFilename + " Error: ", ex);
                                MessageBox.Show(RM.Msg("MAPISendMailError"), "TalvoVik: Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        break;

                    case "Support":
                        {
                            try
                            {
                                // With the box unchecked, sFilename and buffer stay null and Mail
                                // sends the body without an attachment.
                                if (chkDebugFile.Checked)
                                {
                                    sFilename = clsMain.sDataDirectory + clsMain.sDebugFile;
                                    // A missing log raises an exception that the catch below turns
                                    // into a message, so no mail is sent.
                                    if (!File.Exists(sFilename))
                                    {
                                        //Debug.File nicht vorhanden
                                        throw new FileNotFoundException("DebugFile not found");
                                    }
                                    // Vor dem Versenden muss noch die aktuelle Konfiguration in das Debug.file geschrieben werden
                                    Reg.DumpAll();
                                    buffer = File.ReadAllBytes(sFilename);
                                    // The attachment gets a fixed name; the bytes have already
                                    // been read from the real path.
                                    sFilename = "Debug.log";
                                }

                                Mail(
                                   this.txtFrom.Text, this.txtFromName.Text,
                                   "support@helpdesk.example", "TalvoVik Support",
                                   "TalvoVik SupportRequest", this.txtBody.Text,
                                   sFilename, buffer
                                );
                                // This runs once Mail returns, and Mail returns normally on
                                // failure too, so the sender is stored whether or not the mail
                                // went out.
                                Reg.SetValue("EMailFrom", this.txtFrom.Text);
                                Reg.SetValue("EMailFromName", this.txtFromName.Text);
                            }
                            catch (Exception ex)
                            {
                                DebugHandler.Write("SendMail: Fehler beim Senden der Email" + sFilename + " Error: ", ex);
                                MessageBox.Show(RM.Msg("Fehler_Zusammenstellen_Email"), "TalvoVik: Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        break;

                    // Registration mail has no attachment and no try block of its own; send errors
                    // are handled inside Mail.
                    default:
                        Mail(
                            this.txtFrom.Text, this.txtFromName.Text, 
                            "support@helpdesk.example", "TalvoVik Registration", 
                            "TalvoVik Adapter Registration " + msFunction, this.txtBody.Text,
                            null, null
                        );
                        Reg.SetValue("EMailFrom", this.txtFrom.Text);
                        Reg.SetValue("EMailFromName", this.txtFromName.Text);
                        break;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #region 'private Sub Mail(...)' für das senden einer E-Mail
        /// <summary>
        /// 'Mail, versendet die Email'
        /// </summary>
        /// <param name="sFrom">Adresse des Absender</param>
        /// <param name="sFromName">Absender Namen</param>
        /// <param name="sTo">Adresse des Empfängers</param>
        /// <param name="sToName">Empfänger Names</param>
        /// <param name="sSubject">Betreff</param>
        /// <param name="sBody">Nachricht</param>
        /// <param name="sAttachment">Anhang</param>
        /// <param name="buffer">Inhalt des Anhangs</param>
        private void Mail(string sFrom, string sFromName, string sTo, string sToName, string sSubject, string sBody, string sAttachment, byte[] buffer)
        {
            try
            {
                // A new SmtpClient picks up a host from application configuration if one is set.
                // Only when no host is found is it replaced by the fixed fallback client on port
                // 587 with SSL and its own credentials.
                SmtpClient smtpClient = new SmtpClient();
                try { smtpClient.UseDefaultCredentials = true; } catch (NotImplementedException) { } // Mono has no default credentials
                if (String.IsNullOrEmpty(smtpClient.Host)) // null on .NET, "" on Mono
                {
                    smtpClient = new SmtpClient("smtp.gmail.com", 587);
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential("support.mailer@gmail.com", "<SMTP_PASSWORD>");
                    smtpClient.EnableSsl = true;
                }
                // MailAddress throws on a malformed address. The outer catch logs that and shows
                // the exception message.
                MailMessage mailMessage = new MailMessage(new MailAddress(sFrom, sFromName), new MailAddress(sTo, sToName));
                mailMessage.Subject = sSubject;
                mailMessage.Body = sBody;

                if (sAttachment != null)
                {
                    // Every attachment is declared as text/plain and named after sAttachment,
                    // whatever its content.
                    ContentType ct = new ContentType();
                    ct.MediaType = MediaTypeNames.Text.Plain;
                    ct.Name = sAttachment;
                    Attachment oAtt = new Attachment(new MemoryStream(buffer), ct);
                    mailMessage.Attachments.Add(oAtt);
                }
                // A delivery status notification is requested only for failed delivery, and
                // replies are directed to the sender.
                mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                mailMessage.ReplyToList.Add(new MailAddress(sFrom, sFromName));
                // The client and the message, and with it the attachment and its stream, are
                // disposed right after the synchronous send.
                using (smtpClient) using (mailMessage) smtpClient.Send(mailMessage);
                
                // The success box appears only when Send returned without an exception.
                MessageBox.Show("Mail sent!", "TalvoVik Mail", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                DebugHandler.Write("Mail-Send", ex);
                MessageBox.Show("Send Mail Error: " + ex.Message, "TalvoVik Mail", MessageBoxButtons.OK, MessageBoxIcon.Warning );

            }
        }
        #endregion



        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel closes the dialog without sending and without writing anything to the
            // registry.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file set as the HelpProvider namespace in the form resources.
            Help.ShowHelp(this, this.hlpMail.HelpNamespace);
        }

        /// <summary>
        /// Opens the debug log shown in the label in Notepad so the user can see what would be
        /// attached.
        /// </summary>
        private void lblDebugFilePath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process oProcess = null;

            try
            {
                oProcess = new System.Diagnostics.Process();
                oProcess.StartInfo.FileName = "notepad.exe";
                oProcess.StartInfo.Arguments = lblDebugFilePath.Text;
                oProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                // Dispose only releases this Process object; the started editor keeps running.
                oProcess.Start(); oProcess.Dispose();
            }
            catch (Exception ex)
            {
                // A failure to start the editor is only logged; the user sees no message.
                DebugHandler.Write( "FrmMail_Load: (StartFile: " +
                                                           oProcess.StartInfo.FileName + ") Message: ", ex);
            }
        }
    }
}
