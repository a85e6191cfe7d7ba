/*
 * Settings dialog that imports eight text values from the device into its fields or exports them
 * to it. Fields maps each key sent to the device to its text box. Start validates export input on
 * the UI thread and copies the texts into the shared settings dictionary. A BackgroundWorker then
 * opens a StreamCallDispatcher and writes or reads each key in turn, reporting one list row per
 * key. The completion handler copies imported values back into the boxes, shows a summary and
 * calls the completed callback. The worker reads only the keys of Fields, never the text boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class SettingsForm
{
    private TextBox txtServerName2;
    private TextBox txtServerIp2;
    private TextBox txtServerPort2;

    private static void InitializeList(ref List<int> columnWidths)
    {
        // Widths of the Item and Task columns, in that order.
        columnWidths = new List<int> { 260, 100 };
    }

    private void InitializeForm()
    {
        components = new Container();
        // The connection details are read once when the form is built, so later changes to the
        // settings are not used by this form.
        connection = ConnectionInfo.FromSettings();
        settings = new Dictionary<string, string>();
        lbTitle = new Label { Text = GetTitle(), Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) };
        pnlMain = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
        tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 6 };
        lbPassword = new Label { Text = "Password", AutoSize = true, Anchor = AnchorStyles.Left };
        txtPassword = new PasswordBox { Width = 160 };
        // The handler below runs only when the box changes, so the mask shown at first comes from
        // the PasswordBox, not from this checkbox.
        chkHide = new CheckBox { Text = "Hide", Checked = true, AutoSize = true };
        lbShortCode = new Label { Text = "Short code", AutoSize = true, Anchor = AnchorStyles.Left };
        txtShortCode = new TextBox { Width = 160 };
        tlpServers = new TableLayoutPanel { ColumnCount = 4, RowCount = 3, AutoSize = true };
        lbServerName = new Label { Text = "Name", AutoSize = true };
        lbServerIp = new Label { Text = "IP", AutoSize = true };
        lbServerPortName = new Label { Text = "Port", AutoSize = true };
        lbServer1 = new Label { Text = "Server 1", AutoSize = true, Anchor = AnchorStyles.Left };
        lbServer2 = new Label { Text = "Server 2", AutoSize = true, Anchor = AnchorStyles.Left };
        txtServerName1 = new TextBox { Width = 120 };
        txtServerIp1 = new TextBox { Width = 120 };
        txtServerPort1 = new TextBox { Width = 60 };
        txtServerName2 = new TextBox { Width = 120 };
        txtServerIp2 = new TextBox { Width = 120 };
        txtServerPort2 = new TextBox { Width = 60 };
        tlpServers.Controls.Add(lbServerName, 1, 0);
        tlpServers.Controls.Add(lbServerIp, 2, 0);
        tlpServers.Controls.Add(lbServerPortName, 3, 0);
        tlpServers.Controls.Add(lbServer1, 0, 1);
        tlpServers.Controls.Add(txtServerName1, 1, 1);
        tlpServers.Controls.Add(txtServerIp1, 2, 1);
        tlpServers.Controls.Add(txtServerPort1, 3, 1);
        tlpServers.Controls.Add(lbServer2, 0, 2);
        tlpServers.Controls.Add(txtServerName2, 1, 2);
        tlpServers.Controls.Add(txtServerIp2, 2, 2);
        tlpServers.Controls.Add(txtServerPort2, 3, 2);
        pbBar = new ProgressBar { Dock = DockStyle.Fill };
        lvwInfo = new ListView { View = View.Details, Dock = DockStyle.Fill, Height = 120 };
        lvwInfo.Columns.Add("Item", columnWidths[0]);
        lvwInfo.Columns.Add("Task", columnWidths[1]);
        btImport = new Button { Text = "Import" };
        btExport = new Button { Text = "Export" };
        btClose = new Button { Text = "Close" };
        FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
        buttons.Controls.AddRange(new Control[] { btImport, btExport, btClose });
        tlpMain.Controls.Add(lbPassword, 0, 0);
        tlpMain.Controls.Add(txtPassword, 1, 0);
        tlpMain.Controls.Add(chkHide, 2, 0);
        tlpMain.Controls.Add(lbShortCode, 0, 1);
        tlpMain.Controls.Add(txtShortCode, 1, 1);
        tlpMain.Controls.Add(tlpServers, 0, 2);
        tlpMain.Controls.Add(pbBar, 0, 3);
        tlpMain.Controls.Add(lvwInfo, 0, 4);
        tlpMain.Controls.Add(buttons, 0, 5);
        // These rows span all three columns of the main table.
        foreach (Control control in new Control[] { tlpServers, pbBar, lvwInfo, buttons })
        {
            tlpMain.SetColumnSpan(control, 3);
        }
        pnlMain.Controls.Add(tlpMain);
        Controls.Add(pnlMain);
        Controls.Add(lbTitle);
        worker = new BackgroundWorker { WorkerReportsProgress = true };
        worker.DoWork += Worker_DoWork;
        worker.ProgressChanged += Worker_ProgressChanged;
        worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        // '\0' turns masking off so the password is shown as typed.
        chkHide.CheckedChanged += (sender, e) => txtPassword.PasswordChar = chkHide.Checked ? '*' : '\0';
        btImport.Click += (sender, e) => Start(ItemTask.Import);
        btExport.Click += (sender, e) => Start(ItemTask.Export);
        btClose.Click += (sender, e) => Close();
        // Closing is refused while the worker runs, because its completion handler still updates
        // this form.
        FormClosing += (sender, e) =>
        {
            if (worker.IsBusy)
            {
                e.Cancel = true;
                MessageBox.Show(this, Messages.GetText30(), Text);
            }
        };
        ClientSize = new System.Drawing.Size(520, 420);
        StartPosition = FormStartPosition.CenterParent;
        Text = GetTitle();
    }

    /// <summary>
    /// Returns a new dictionary on each call. The keys are sent to the device as they are, for
    /// example "server 1 IP", so renaming a key changes where the value is stored on the device.
    /// </summary>
    private Dictionary<string, TextBox> Fields()
    {
        return new Dictionary<string, TextBox>
        {
            { "password", txtPassword },
            { "short code", txtShortCode },
            { "server 1 name", txtServerName1 },
            { "server 1 IP", txtServerIp1 },
            { "server 1 port", txtServerPort1 },
            { "server 2 name", txtServerName2 },
            { "server 2 IP", txtServerIp2 },
            { "server 2 port", txtServerPort2 }
        };
    }

    private void Start(ItemTask task)
    {
        // Only export needs checked input. Import overwrites the boxes with what the device
        // returns.
        if (task == ItemTask.Export)
        {
            if (txtPassword.Text.Length == 0)
            {
                MessageBox.Show(this, string.Format(Messages.GetText6(), lbPassword.Text.ToLowerInvariant()), Text);
                txtPassword.Focus();
                return;
            }
            foreach (TextBox port in new[] { txtServerPort1, txtServerPort2 })
            {
                int number;
                // An empty port is allowed, and any text int.TryParse accepts passes. For example,
                // "-1" and " 80 " pass, while "80a" is refused with the row's server label.
                if (port.Text.Length > 0 && !int.TryParse(port.Text, out number))
                {
                    MessageBox.Show(this, string.Format(Messages.GetText16(), port == txtServerPort1 ? lbServer1.Text : lbServer2.Text), Text);
                    port.Focus();
                    return;
                }
            }
            // The texts are copied on the UI thread because the worker sends them from the
            // settings dictionary, not from the controls.
            foreach (KeyValuePair<string, TextBox> field in Fields())
            {
                settings[field.Key] = field.Value.Text;
            }
        }
        lvwInfo.Items.Clear();
        pbBar.Value = 0;
        // The Close button stays enabled, but the FormClosing handler blocks closing until the run
        // ends.
        btImport.Enabled = btExport.Enabled = false;
        worker.RunWorkerAsync(task);
    }

    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        ItemTask task = (ItemTask) e.Argument;
        // A new dispatcher is made for each run, using the connection captured when the form was
        // built.
        StreamCallDispatcher dispatcher = new StreamCallDispatcher(connection);
        // Open sits outside the try because it closes its own stream when it fails. Its exception
        // reaches e.Error.
        dispatcher.Open();
        try
        {
            List<string> keys = new List<string>(Fields().Keys);
            // Progress after key i is (i+1)*100/count. With 8 keys the rows report 12, 25, 37, 50,
            // 62, 75, 87 and 100.
            for (int i = 0; i < keys.Count; i++)
            {
                string message;
                if (task == ItemTask.Export)
                {
                    // A refused write throws with the GetText9 text, which the completion handler
                    // recognises, and the remaining keys are not sent.
                    if (!dispatcher.Send(ControlCodes.GetCodeW(), keys[i], Encoding.UTF8.GetBytes(settings[keys[i]])))
                    {
                        throw new IOException(Messages.GetText9());
                    }
                    message = Messages.GetText23();
                }
                else
                {
                    // A key the device does not return keeps whatever settings already held for
                    // it, and its row uses the GetText24 message instead.
                    byte[] value = dispatcher.Read(keys[i]);
                    if (value != null)
                    {
                        settings[keys[i]] = Encoding.UTF8.GetString(value);
                    }
                    message = value != null ? Messages.GetText22() : Messages.GetText24();
                }
                ((BackgroundWorker) sender).ReportProgress((i + 1) * 100 / keys.Count, new ItemEventArgs(string.Format(message, keys[i]), task));
            }
        }
        finally
        {
            dispatcher.Close();
        }
        // The task is returned so the completion handler knows whether to copy values into the
        // boxes.
        e.Result = task;
    }

    private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        ItemEventArgs item = (ItemEventArgs) e.UserState;
        // One row per key: the formatted message, then the payload's text in the Task column.
        lvwInfo.Items.Add(item.GetMessage()).SubItems.Add(item.GetPayload().ToString());
        pbBar.Value = e.ProgressPercentage;
    }

    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // The buttons are re-enabled before the message box so they work again after any outcome.
        btImport.Enabled = btExport.Enabled = true;
        if (e.Error != null)
        {
            // Refusals are told apart from other failures by the exception text. A refused
            // handshake in Open throws the same GetText9 text, so it is also reported as a
            // refusal.
            lastMessage = e.Error.Message == Messages.GetText9() ? Messages.GetText9() : Messages.GetText8();
        }
        else if ((ItemTask) e.Result == ItemTask.Import)
        {
            // settings is never cleared between runs. A key missing on import but exported earlier
            // puts that earlier exported value back into its box. Keys never seen leave their
            // boxes unchanged.
            foreach (KeyValuePair<string, TextBox> field in Fields())
            {
                string value;
                if (settings.TryGetValue(field.Key, out value))
                {
                    field.Value.Text = value;
                }
            }
            lastMessage = Messages.GetText12();
        }
        else
        {
            lastMessage = Messages.GetText13();
        }
        MessageBox.Show(this, lastMessage, Text, MessageBoxButtons.OK, e.Error == null ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        // The callback is skipped when none is set.
        completed?.Invoke();
    }
}
