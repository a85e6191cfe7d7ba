/*
 * Firmware writer dialog. The user enters the expected firmware version, Write reads the whole
 * file named by ProgramSettings.JarName into a StreamBuffer, and a BackgroundWorker sends it to
 * the device through a StreamCallDispatcher built from ConnectionInfo.FromSettings. On the worker
 * thread, WriteSPIFlash opens the dispatcher and can first compare the device's "version" value
 * with the entered text. It then sends the file name, the version, the data in chunks and the
 * closing requests, and closes the dispatcher however that ends. Progress events feed the bar and
 * status label. A run counts as successful only if its WorkItem succeeds and progress reached 100.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed partial class ProcessForm
{
    /// <summary>
    /// Largest data request in bytes. For example, a 2500-byte file goes out as 1024, 1024 and 452
    /// bytes.
    /// </summary>
    private const int ChunkSize = 1024;

    internal enum MessageKind
    {
        Info
    }

    private void InitializeComponentBody()
    {
        this.components = new Container();
        this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
        this.label1 = new Label { Text = "Firmware version", AutoSize = true, Anchor = AnchorStyles.Left };
        this.FirmwareVersion = new TextBox { Width = 200 };
        this.Pbar = new ProgressBar { Dock = DockStyle.Fill };
        this.Title = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        this.Dowrite = new Button { Text = "Write", Anchor = AnchorStyles.Right };
        this.Close = new Button { Text = "Close", Anchor = AnchorStyles.Left };
        // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        this.backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.FirmwareVersion, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.Pbar, 0, 1);
        this.tableLayoutPanel1.SetColumnSpan(this.Pbar, 2);
        this.tableLayoutPanel1.Controls.Add(this.Title, 0, 2);
        this.tableLayoutPanel1.SetColumnSpan(this.Title, 2);
        this.tableLayoutPanel1.Controls.Add(this.Dowrite, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.Close, 1, 3);
        this.Controls.Add(this.tableLayoutPanel1);
        this.backgroundWorker.DoWork += this.backgroundWorker_DoWork;
        this.backgroundWorker.ProgressChanged += this.ProgressDisPlay;
        this.backgroundWorker.RunWorkerCompleted += this.BackgroundWorkerCompleted;
        this.Dowrite.Click += this.Dowrite_Click;
        this.Close.Click += this.Close_Click;
        this.Load += this.ProcessForm_Load;
        this.FormClosing += this.ProcessForm_FormClosing;
        this.ClientSize = new System.Drawing.Size(420, 150);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "ZENDETIA AH300 firmware";
    }

    private void DisposeBody(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private static void InitializeDispatcherBody(ref StreamCallDispatcher dispatcher)
    {
        dispatcher = new StreamCallDispatcher(ConnectionInfo.FromSettings());
    }

    /// <summary>
    /// The flag is copied into RunWorkerAsync when Write is clicked, so changing it during a run
    /// does not affect that run.
    /// </summary>
    private void SetFWMatchBody(bool MatchFWVersion)
    {
        this.MatchFWVersion = MatchFWVersion;
    }

    private void ProcessForm_LoadBody(object sender, EventArgs e)
    {
        // The jar path is read once per load, so a path saved later by LoginForm is used only
        // after the form loads again.
        this.jarName = ProgramSettings.Default.JarName;
        this.ResetStatus();
        this.UpdateView();
    }

    private void ProcessForm_FormClosingBody(object sender, FormClosingEventArgs e)
    {
        if (this.backgroundWorker.IsBusy)
        {
            // Closing is refused while the worker runs, because the worker still reports to this
            // form's controls and uses its dispatcher.
            e.Cancel = true;
            MessageBox.Show(this, Messages.GetText29(), this.Text);
        }
    }

    private void Dowrite_ClickBody(object sender, EventArgs e)
    {
        // MatchString is read on the UI thread before the worker starts. The worker uses it both
        // for the version check and for the version it writes.
        this.MatchString = this.FirmwareVersion.Text.Trim();
        if (this.MatchString.Length == 0)
        {
            MessageBox.Show(this, string.Format(Messages.GetText6(), this.label1.Text.ToLowerInvariant()), this.Text);
            this.FirmwareVersion.Focus();
            return;
        }
        try
        {
            // The whole file is read into memory here, on the UI thread, so a bad path or access
            // error is reported before any connection is made. Exceptions other than the four
            // listed propagate.
            this.MatchData = new StreamBuffer(File.ReadAllBytes(this.jarName));
        }
        catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ArgumentException || exception is NotSupportedException)
        {
            MessageBox.Show(this, string.Format(Messages.GetText17(), this.jarName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        // ResetStatus runs before RunWorkerAsync so the bar starts at 0. UpdateView runs after it,
        // so IsBusy is true and the inputs are disabled.
        this.ResetStatus();
        this.backgroundWorker.RunWorkerAsync(this.MatchFWVersion);
        this.UpdateView();
    }

    private void Close_ClickBody(object sender, EventArgs e)
    {
        // base is required: the button field named Close hides the form's Close method inside this
        // class.
        base.Close();
    }

    private void backgroundWorker_DoWorkBody(object obj, DoWorkEventArgs e)
    {
        // The returned WorkItem becomes e.Result. Any exception that WriteSPIFlash does not catch
        // ends up in e.Error instead.
        e.Result = this.WriteSPIFlash((bool) e.Argument, (BackgroundWorker) obj, e);
    }

    private void ProgressDisPlayBody(object obj, ProgressChangedEventArgs e)
    {
        // The percentage is kept so that AllSucess can test it when the run completes.
        this.Progressvalue = e.ProgressPercentage;
        // Every ReportProgress call in this class passes a ProgressResult, which this cast relies
        // on.
        this.AddToStatus(((ProgressResult) e.UserState).GetMessage());
        this.RefreshStatus();
    }

    private void BackgroundWorkerCompletedBody(object obj, RunWorkerCompletedEventArgs e)
    {
        // e.Error is checked first because reading e.Result after a failed run throws. An
        // unhandled worker exception becomes a failed item with the GetText8 message.
        WorkItem item = e.Error != null ? new WorkItem(false, Messages.GetText8()) : (WorkItem) e.Result;
        // Both tests must pass. For example, a version mismatch returns a failed item with
        // progress still at 0, and the error icon is shown.
        bool success = item.Success() && this.AllSucess();
        this.AddToStatus(item.Message());
        // IsBusy is already false in RunWorkerCompleted, so this re-enables the inputs.
        this.UpdateView();
        MessageBox.Show(this, item.Message(), this.Text, MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
    }

    private WorkItem WriteSPIFlashBody(bool MatchFWVersion, BackgroundWorker worker, DoWorkEventArgs e)
    {
        try
        {
            // Open throws IOException when the handshake is refused, so that case reaches the
            // catch below and returns the GetText8 item.
            this.dispatcher.Open();
            try
            {
                // The version check runs only when the flag is set. A mismatch stops the run
                // before anything is written.
                if (MatchFWVersion && !this.MatchFW(worker, e))
                {
                    return new WorkItem(false, string.Format(Messages.GetText10(), this.MatchString));
                }
                if (!this.WriteFW(worker, e))
                {
                    return new WorkItem(false, Messages.GetText9());
                }
                return new WorkItem(true, Messages.GetText11());
            }
            finally
            {
                // The connection is closed on every return and on any exception.
                this.dispatcher.Close();
            }
        }
        catch (IOException)
        {
            return new WorkItem(false, Messages.GetText8());
        }
    }

    private bool WriteFWBody(BackgroundWorker worker, DoWorkEventArgs e)
    {
        // The && chain fixes the order name, version, data, and a refused step skips the steps
        // after it.
        return this.WriteFWName(worker, e) && this.WriteFWVersion(worker, e) && this.WriteFWDatta(worker, e);
    }

    private bool WriteFWNameBody(BackgroundWorker worker, DoWorkEventArgs e)
    {
        worker.ReportProgress(5, new ProgressResult(Messages.GetText19(), MessageKind.Info));
        // Only the file name part of the path is sent. For example, C:\fw\ah300.jar is sent as
        // "ah300.jar".
        return this.dispatcher.Send(ControlCodes.GetCodeN(), Path.GetFileName(this.jarName), null);
    }

    private bool WriteFWVersionBody(BackgroundWorker worker, DoWorkEventArgs e)
    {
        worker.ReportProgress(10, new ProgressResult(Messages.GetText20(), MessageKind.Info));
        // The version is written under the same "version" key that MatchFW reads, encoded as
        // UTF-8.
        return this.dispatcher.Send(ControlCodes.GetCodeW(), "version", Encoding.UTF8.GetBytes(this.MatchString));
    }

    private bool WriteFWDattaBody(BackgroundWorker worker, DoWorkEventArgs e)
    {
        worker.ReportProgress(10, new ProgressResult(Messages.GetText21(), MessageKind.Info));
        // The GetCodeE request must be acknowledged before any data is sent.
        if (!this.dispatcher.Send(ControlCodes.GetCodeE(), null, null))
        {
            return false;
        }
        using (Stream data = this.MatchData.Open())
        {
            // The buffer is reused between reads. Each chunk is copied into an array of exactly
            // count bytes, because Send writes the whole array and would otherwise resend stale
            // bytes after a short final read.
            byte[] chunk = new byte[ChunkSize];
            int count;
            while ((count = data.Read(chunk, 0, chunk.Length)) > 0)
            {
                byte[] part = new byte[count];
                Array.Copy(chunk, part, count);
                if (!this.dispatcher.Send(ControlCodes.GetCodeD(), null, part))
                {
                    // After a refused chunk, a GetCode24 request is sent without checking its
                    // reply, and false is returned either way.
                    this.dispatcher.Send(ControlCodes.GetCode24(), null, null);
                    return false;
                }
                // Maps the bytes sent onto 10 to 99. For example, after 1024 of 2048 bytes: 10 +
                // 89*1024/2048 = 10 + 44 = 54. The last chunk gives 99.
                worker.ReportProgress((int) (10 + 89 * data.Position / Math.Max(1, data.Length)), new ProgressResult(Messages.GetText21(), MessageKind.Info));
            }
        }
        // Progress reaches 100 only after this closing request is acknowledged, and AllSucess
        // depends on that.
        if (!this.dispatcher.Send(ControlCodes.GetCode4(), null, null))
        {
            return false;
        }
        worker.ReportProgress(100, new ProgressResult(Messages.GetText21(), MessageKind.Info));
        return true;
    }

    private bool MatchFWBody(BackgroundWorker worker, DoWorkEventArgs e)
    {
        worker.ReportProgress(0, new ProgressResult(Messages.GetText18(), MessageKind.Info));
        // Read returns null when the device does not answer with the data code. Null becomes an
        // empty string, which never matches because Write rejects an empty version.
        byte[] version = this.dispatcher.Read("version");
        ProgressResult result = new ProgressResult(version == null ? string.Empty : Encoding.UTF8.GetString(version), MessageKind.Info);
        // Invoke runs DoMatchFW on the UI thread and blocks the worker until it returns. The boxed
        // bool it returns is unboxed here.
        return (bool) this.Invoke(new MatchHandler(this.DoMatchFW), this, result);
    }

    private bool DoMatchFWBody(object sender, ProgressResult result)
    {
        // Exact ordinal comparison with no trimming of the device's value, so "10.01.01" does not
        // match "10.1.1".
        return result.GetMessage() == this.MatchString;
    }

    private void AddToStatusBody(string Text)
    {
        this.Title.Text = Text;
    }

    private void UpdateViewBody()
    {
        bool idle = !this.backgroundWorker.IsBusy;
        this.Dowrite.Enabled = idle;
        this.Close.Enabled = idle;
        this.FirmwareVersion.Enabled = idle;
    }

    private void RefreshStatusBody()
    {
        // ProgressBar.Value throws outside Minimum to Maximum (0 to 100 by default). Every
        // percentage reported here stays within that range.
        this.Pbar.Value = this.GetProgressvalue();
    }

    private void ResetStatusBody()
    {
        this.Progressvalue = 0;
        this.AddToStatus(string.Empty);
        this.RefreshStatus();
    }

    private bool AllSucessBody()
    {
        // Only exactly 100, which WriteFWDatta reports last, counts as complete.
        return this.Progressvalue == 100;
    }

    private sealed partial class ProgressResult
    {
        public string GetMessage()
        {
            return this.message;
        }

        private void InitializeBody(string message, ProcessForm.MessageKind kind)
        {
            this.message = message;
            this.kind = kind;
        }
    }
}
