/*
 * Runs the licence entry dialog, with text boxes for product code, licence key and install key.
 * Enter moves focus from one box to the next and then to the Load button. Load refuses any blank
 * field, then verifies the licence key against the product code joined to the install key, and
 * closes with DialogResult.OK only on success. Cancel, Escape, or Enter on the Cancel button
 * closes the dialog, and closing clears every box and the stored data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Cryptography;

public sealed partial class MainFrame
{
    private void InitializeComponentBody()
    {
        components = new Container();
        mainPanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
        tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
        productCodeLabel = new Label { Text = "Product code", AutoSize = true, Anchor = AnchorStyles.Left };
        licenseKeyLabel = new Label { Text = "Licence key", AutoSize = true, Anchor = AnchorStyles.Left };
        installKeyLabel = new Label { Text = "Install key", AutoSize = true, Anchor = AnchorStyles.Left };
        productCodeText = new TextBox { Width = 260 };
        licenseKeyText = new TextBox { Width = 260 };
        installKeyText = new TextBox { Width = 260 };
        loadButton = new Button { Text = "Load", Anchor = AnchorStyles.Right };
        cancelButton = new Button { Text = "Cancel", Anchor = AnchorStyles.Left };
        tableLayoutPanel1.Controls.Add(productCodeLabel, 0, 0);
        tableLayoutPanel1.Controls.Add(productCodeText, 1, 0);
        tableLayoutPanel1.Controls.Add(licenseKeyLabel, 0, 1);
        tableLayoutPanel1.Controls.Add(licenseKeyText, 1, 1);
        tableLayoutPanel1.Controls.Add(installKeyLabel, 0, 2);
        tableLayoutPanel1.Controls.Add(installKeyText, 1, 2);
        tableLayoutPanel1.Controls.Add(loadButton, 0, 3);
        tableLayoutPanel1.Controls.Add(cancelButton, 1, 3);
        mainPanel.Controls.Add(tableLayoutPanel1);
        Controls.Add(mainPanel);
        productCodeText.KeyDown += productCodeText_KeyDown;
        licenseKeyText.KeyDown += licenseKeyText_KeyDown;
        installKeyText.KeyDown += installKeyText_KeyDown;
        cancelButton.KeyDown += cancelButton_KeyDown;
        loadButton.Click += loadButton_Click;
        cancelButton.Click += cancelButton_Click;
        FormClosed += MainFrame_FormClosed;
        ClientSize = new System.Drawing.Size(400, 150);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "ZENDETIA AH300 licence";
    }

    private void InitializeFieldsBody()
    {
        data = string.Empty;
        buffer = null;
    }

    private void ResetFieldsBody()
    {
        productCodeText.Text = string.Empty;
        licenseKeyText.Text = string.Empty;
        installKeyText.Text = string.Empty;
        // Resets data and buffer as well, so nothing that was typed survives a close.
        InitializeFields();
    }

    private void loadButton_ClickBody(object sender, EventArgs e)
    {
        Label[] labels = { productCodeLabel, licenseKeyLabel, installKeyLabel };
        TextBox[] texts = { productCodeText, licenseKeyText, installKeyText };
        for (int i = 0; i < texts.Length; i++)
        {
            // Fields are checked in on-screen order, so only the first blank one is reported and
            // focused. Text made only of whitespace counts as blank.
            if (texts[i].Text.Trim().Length == 0)
            {
                // The message is formatted with that field's label in lower case, e.g. "licence
                // key".
                MessageBox.Show(this, string.Format(Messages.GetText6(), labels[i].Text.ToLowerInvariant()), Text);
                texts[i].Focus();
                return;
            }
        }
        if (!ValidateKeys())
        {
            // When the check fails, the dialog stays open and the entered text is kept.
            MessageBox.Show(this, Messages.GetText7(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        DialogResult = DialogResult.OK;
        Close();
    }

    private bool ValidateKeysBody()
    {
        // Only the trimmed product code and install key are joined, in that order, e.g. "AB12" and
        // "XY9" give "AB12XY9". The licence key is the value checked against this string.
        data = productCodeText.Text.Trim() + installKeyText.Text.Trim();
        return new RSAsvr().Verify(data, licenseKeyText.Text.Trim());
    }

    private void MainFrame_FormClosedBody(object sender, FormClosedEventArgs e)
    {
        ResetFields();
    }

    private void cancelButton_ClickBody(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private static bool IsEnter(EventArgs e)
    {
        // Handlers receive plain EventArgs, so only a KeyEventArgs for the Enter key counts and
        // anything else is ignored.
        return e is KeyEventArgs key && key.KeyCode == Keys.Enter;
    }

    private void productCodeText_KeyDownBody(object sender, EventArgs e)
    {
        if (IsEnter(e))
        {
            licenseKeyText.Focus();
        }
    }

    private void licenseKeyText_KeyDownBody(object sender, EventArgs e)
    {
        if (IsEnter(e))
        {
            installKeyText.Focus();
        }
    }

    private void installKeyText_KeyDownBody(object sender, EventArgs e)
    {
        if (IsEnter(e))
        {
            loadButton.Focus();
        }
    }

    private void cancelButton_KeyDownBody(object sender, EventArgs e)
    {
        if (IsEnter(e))
        {
            // Closes without setting DialogResult, unlike the Cancel button's click handler.
            Close();
        }
    }

    private bool ProcessCmdKeyBody(ref Message value, Keys keyData)
    {
        // ProcessCmdKey sees Escape before the focused control does, so Escape closes the dialog
        // from any field, and returning true marks the key as handled.
        if (keyData == Keys.Escape)
        {
            Close();
            return true;
        }
        return base.ProcessCmdKey(ref value, keyData);
    }

    private void DisposeBody(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
