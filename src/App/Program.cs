/*
 * Starts the program. Without activation it runs only the licence dialog as the main form and
 * exits when that dialog closes. Otherwise a login dialog must return OK before the start window
 * opens, and that window's four buttons each open their own modal dialog.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        // Both calls must come before any window is created, because
        // SetCompatibleTextRenderingDefault throws once a window exists.
        Application.SetCompatibleTextRenderingDefault(false);
        if (!LicenseManager.IsActivated())
        {
            Application.Run(new MainFrame());
            return;
        }
        using (LoginForm login = new LoginForm())
        {
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
        }
        Application.Run(CreateStartForm());
    }

    internal static Form CreateStartForm()
    {
        FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        AddButton(panel, "Firmware", () => new ProcessForm(true));
        AddButton(panel, SettingsForm.GetTitle(), () => new SettingsForm());
        AddButton(panel, "Settings 2", () => new SettingsForm2());
        AddButton(panel, "Options", () => new MainForm5());
        Form form = new Form { Text = "ZENDETIA AH300", ClientSize = new System.Drawing.Size(180, 130), StartPosition = FormStartPosition.CenterScreen };
        form.Controls.Add(panel);
        return form;
    }

    private static void AddButton(Control panel, string text, Func<Form> create)
    {
        Button button = new Button { Text = text, Width = 160 };
        button.Click += (sender, e) =>
        {
            // create runs on each click, so every click gets a new form, which is disposed when
            // its modal dialog closes. Its owner is the window that holds the button.
            using (Form form = create())
            {
                form.ShowDialog(button.FindForm());
            }
        };
        panel.Controls.Add(button);
    }
}
