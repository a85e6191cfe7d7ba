/*
 * Login dialog that asks for a login name and a jar file name, both kept in ProgramSettings. On
 * load the boxes are filled from the saved settings and focus goes to the first empty one. Log in
 * refuses to close while either box is blank after trimming. Only a close with DialogResult.OK
 * writes the trimmed values back and saves them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class LoginForm
{
    private void InitializeComponentBody()
    {
        this.components = new Container();
        this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
        this.label1 = new Label { Text = "Login", AutoSize = true, Anchor = AnchorStyles.Left };
        this.label2 = new Label { Text = "Jar name", AutoSize = true, Anchor = AnchorStyles.Left };
        this.LogText = new TextBox { Width = 240 };
        this.JarName = new TextBox { Width = 240 };
        this.Log_Character = new Button { Text = "Log in", Anchor = AnchorStyles.Right };
        this.btnClose = new Button { Text = "Close", Anchor = AnchorStyles.Left };
        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.LogText, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.JarName, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.Log_Character, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.btnClose, 1, 2);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Log_Character.Click += this.Log_Character_Click;
        this.btnClose.Click += this.btnClose_Click;
        this.Load += this.LoginForm_Load;
        this.FormClosing += this.LoginForm_FormClosing;
        // Enter triggers Log in and Escape triggers Close unless the focused control takes the key
        // itself.
        this.AcceptButton = this.Log_Character;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(360, 120);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "ZENDETIA AH300 login";
    }

    private void DisposeBody(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void LoginForm_LoadBody(object sender, EventArgs e)
    {
        this.ResetInput();
        this.UpdateView();
    }

    private void LoginForm_FormClosingBody(object sender, FormClosingEventArgs e)
    {
        // Saving happens here, not in the click handler, so a close with any result other than OK,
        // such as the title bar button, drops the edits.
        if (this.DialogResult == DialogResult.OK)
        {
            this.ApplyInput();
        }
    }

    private void Log_Character_ClickBody(object sender, EventArgs e)
    {
        // LogText is checked before JarName, so the message names the first blank box. For
        // example, with a login filled and the jar name blank, label2's "Jar name" becomes "jar
        // name" in the GetText6 message.
        foreach (TextBox field in new[] { this.LogText, this.JarName })
        {
            if (field.Text.Trim().Length == 0)
            {
                Label label = field == this.LogText ? this.label1 : this.label2;
                MessageBox.Show(this, string.Format(Messages.GetText6(), label.Text.ToLowerInvariant()), this.Text);
                // Focus moves to the first blank box so the user can type straight away.
                this.UpdateView();
                return;
            }
        }
        // DialogResult is set before Close so that FormClosing sees OK and calls ApplyInput.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void btnClose_ClickBody(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void UpdateViewBody()
    {
        // Focus order: the login box if it is blank, then the jar name box if it is blank,
        // otherwise the Log in button.
        this.ActiveControl = this.LogText.Text.Trim().Length == 0 ? this.LogText : this.JarName.Text.Trim().Length == 0 ? this.JarName : (Control) this.Log_Character;
    }

    private void ApplyInputBody()
    {
        // Values are stored trimmed, so " user " is saved as "user". The same trim is used by the
        // blank check, so a saved value is never empty after an OK close.
        ProgramSettings.Default.LoginName = this.LogText.Text.Trim();
        ProgramSettings.Default.JarName = this.JarName.Text.Trim();
        ProgramSettings.Default.Save();
    }

    private void ResetInputBody()
    {
        // Values are shown as saved, so a cancelled edit is replaced by the saved values the next
        // time the form loads.
        this.LogText.Text = ProgramSettings.Default.LoginName;
        this.JarName.Text = ProgramSettings.Default.JarName;
    }
}
