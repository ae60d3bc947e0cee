/*
 * Builds a text report from an exception, shows it in a read-only box and posts it to a bug-report
 * URL, all from the constructor. The constructor lays out the controls and records hardware
 * identifiers into Setup.Global. It then calls BuildReport, which fills the text box and
 * reportText before calling SendReport. SendReport reads reportText, so building must come before
 * sending. The network post runs synchronously on the thread that creates the form. The accept
 * button ends the whole process.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed class ErrorReportForm : Form
{
    private MemoryStream reportStream = new MemoryStream();

    private string reportText;

    private Button okButton;

    private RichTextBox detailsTextBox;

    private KryptonWrapLabel messageLabel;

    private IContainer components = null;

    public ErrorReportForm(Exception exception)
    {
        // InitializeComponent must run first, because BuildReport writes into detailsTextBox and
        // the texts set afterwards replace the designer placeholders.
        InitializeComponent();
        CollectFingerprint();
        Icon = ImageResources.AppIcon();
        BuildReport(exception);
        okButton.Text = TextResources.CloseText();
        messageLabel.Text = TextResources.UnexpectedErrorMessage();
    }

    /// <summary>
    /// Reads four identifiers in sequence, and the empty catch swallows any failure. An exception
    /// at one lookup therefore leaves it and every later field unassigned by this call; a failing
    /// BIOS lookup, for example, also skips board and disk.
    /// </summary>
    private static void CollectFingerprint()
    {
        try
        {
            Setup.Global.Cpu = Setup.FingerPrint.CpuId();
            Setup.Global.Bios = Setup.FingerPrint.BiosId();
            Setup.Global.Board = Setup.FingerPrint.BaseId();
            Setup.Global.Disk = Setup.FingerPrint.DiskId();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Precondition: exception must not be null. The chain walk would simply skip it, but the
    /// stack-trace line dereferences it.
    /// </summary>
    private void BuildReport(Exception exception)
    {
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(string.Format(StringTable.ul(1015282324), Setup.Mutual.VersionString));
        builder.AppendLine(string.Format(StringTable.ul(1015282309), Application.CurrentCulture.ToString()));
        // If reading the application culture throws, a fixed placeholder is written on that line
        // instead, so the header always has four lines.
        try
        {
            builder.AppendLine(string.Format(StringTable.ul(1015282338), Setup.Mutual.MyCultureInfo()));
        }
        catch
        {
            builder.AppendLine(string.Format(StringTable.ul(1015282338), StringTable.ul(1015282498)));
        }
        builder.AppendLine(string.Format(StringTable.ul(1015282508), SystemInfo.OsDescription()));
        // Walks the InnerException chain, numbering levels from 0 for the outer exception; an
        // exception that wraps one inner exception yields sections 0 and 1.
        Exception current = exception;
        int level = 0;
        while (current != null)
        {
            builder.AppendLine();
            builder.AppendLine(string.Format(StringTable.ul(1015282528), level, current.GetType().ToString()));
            // Every public property found by reflection is read, including those declared on
            // derived exception types. Properties whose name matches either excluded name, or
            // whose value text is empty, are left out.
            foreach (PropertyInfo property in current.GetType().GetProperties())
            {
                string propertyName = string.Format(StringTable.ul(1015282452), property.Name, level);
                string propertyValue = string.Format(StringTable.ul(1015282437), property.GetValue(current, null));
                if (property.Name != StringTable.ul(1015282483) && property.Name != StringTable.ul(1015282466) && !string.IsNullOrEmpty(property.Name) && !string.IsNullOrEmpty(propertyValue))
                {
                    builder.AppendLine(string.Format(StringTable.ul(1015282479), propertyName, propertyValue));
                }
            }
            if (current.Data != null)
            {
                // Custom Data entries are listed under the same level number as the exception that
                // holds them.
                foreach (DictionaryEntry entry in current.Data)
                {
                    builder.AppendLine(string.Format(StringTable.ul(1015282648), level, entry.Key, entry.Value));
                }
            }
            current = current.InnerException;
            level++;
        }
        builder.AppendLine();
        // The closing section holds the stack trace of the outermost exception only.
        builder.AppendLine(StringTable.ul(1015282671));
        builder.AppendLine(exception.StackTrace);
        reportText = builder.ToString();
        detailsTextBox.Text = reportText;
        byte[] bytes = Encoding.ASCII.GetBytes(builder.ToString());
        reportStream.Write(bytes, 0, bytes.Length);
        // Sends at once with the stored registration state, so the constructor does not return
        // until the post succeeds or its attempts fail.
        SendReport(SettingsStore.GetRegged(), false);
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // Terminates the whole application rather than only dismissing the dialog. Because this
        // button is the AcceptButton, pressing Enter does the same.
        Process.GetCurrentProcess().Kill();
        Close();
    }

    /// <summary>
    /// The body is the text from Setup.Mutual.ReportString followed by reportText escaped with
    /// Setup.Mutual.MySqlEscape, encoded as UTF-8. ContentLength is the byte count, not the
    /// character count, so non-ASCII text still matches it.
    /// </summary>
    private void SendReport(bool registered, bool isRetry)
    {
        WebRequest request = WebRequest.Create(Setup.LabelSetup.BugReportLink);
        string body = Setup.Mutual.ReportString(string.Empty, registered, StringTable.ul(1015282589));
        body += string.Format(StringTable.ul(1015282573), Setup.Mutual.MySqlEscape(reportText));
        byte[] data = Encoding.UTF8.GetBytes(body);
        request.Method = StringTable.ul(1015278397);
        // Each attempt is bounded by a 10000 ms timeout, so a failed attempt plus its retry can
        // hold up the caller for roughly 20 seconds.
        request.Timeout = 10000;
        request.ContentType = StringTable.ul(1015278378);
        request.ContentLength = data.Length;
        try
        {
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // The response body is read to the end and discarded; only whether the
                        // exchange throws matters.
                        reader.ReadToEnd();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // A failure retries exactly once, because the retry passes isRetry as true and cannot
            // recurse again. If both attempts fail, the retry's message prints before the first
            // attempt's, since the recursive call runs before Console.WriteLine.
            if (!isRetry)
            {
                SendReport(registered, true);
            }
            Console.WriteLine(ex.Message);
        }
    }

    private void ErrorReportForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        okButton = new Button();
        detailsTextBox = new RichTextBox();
        messageLabel = new KryptonWrapLabel();
        SuspendLayout();
        okButton.Location = new Point(197, 60);
        okButton.Name = StringTable.ul(1015282592);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 2;
        okButton.Text = TextResources.CloseText();
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkButton_Click;
        detailsTextBox.Location = new Point(12, 60);
        detailsTextBox.Name = StringTable.ul(1015281751);
        detailsTextBox.ReadOnly = true;
        detailsTextBox.Size = new Size(10, 10);
        detailsTextBox.TabIndex = 0;
        detailsTextBox.Text = string.Empty;
        messageLabel.AutoSize = false;
        messageLabel.Font = new Font(StringTable.ul(1015278430), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        messageLabel.ForeColor = Color.Black;
        messageLabel.Location = new Point(12, 4);
        messageLabel.Name = StringTable.ul(1015281732);
        messageLabel.Size = new Size(260, 52);
        messageLabel.StateCommon.Font = new Font(StringTable.ul(1015278430), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        messageLabel.StateCommon.TextColor = Color.Black;
        messageLabel.Text = StringTable.ul(1015281783);
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(284, 92);
        Controls.Add(messageLabel);
        Controls.Add(detailsTextBox);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.ul(1015281709);
        SizeGripStyle = SizeGripStyle.Hide;
        TopMost = true;
        FormClosed += ErrorReportForm_FormClosed;
        ResumeLayout(false);
    }
}
