/*
 * Checks start-up behaviour. It covers a resource listing method names that must each resolve to a
 * non-public method, the licence state, the key entry window's field checks and keyboard handling,
 * the login form's checks and the settings it saves, and the start window's buttons, which each
 * open one form. Window results are read through Ui, which closes message boxes and opened forms
 * and returns their texts or type names.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void EveryKeyOfTheMethodTableReachesABody()
    {
        using (StreamReader reader = new StreamReader(ResourceLoader.GetStream().Open()))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Each line is read as some text, a space, then a full name ending in a method
                // name; a line with no space is used whole, and a name with no dot makes Substring
                // throw, which fails the test.
                string name = line.Substring(line.IndexOf(' ') + 1);
                int dot = name.LastIndexOf('.');
                // Passing true makes a missing type throw rather than return null.
                System.Type type = typeof(MainFrame).Assembly.GetType(name.Substring(0, dot), true);
                // Only non-public methods count, static or instance; a public method of the same
                // name would not match.
                Assert.Contains(type.GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), method => method.Name == name.Substring(dot + 1));
            }
        }
    }

    [Fact]
    public void TheLicenceIsNotActivated()
    {
        Assert.False(LicenseManager.IsActivated());
        Assert.False(LicenseManager.IsFeatureEnabled(0));
        Assert.Equal(0, LicenseManager.GetSeatCount());
    }

    [Fact]
    public void KeyWindowNamesAnEmptyFieldAndRefusesTheKeys()
    {
        using (MainFrame frame = new MainFrame())
        {
            frame.Show();
            Ui.Get<TextBox>(frame, "productCodeText").Text = "AH300";
            // Leaving the licence key empty brings up a message that names the field and moves
            // focus to it.
            Assert.Equal(new[] { "Please enter the licence key." }, Ui.Click(frame, "loadButton"));
            Assert.Same(Ui.Get<TextBox>(frame, "licenseKeyText"), frame.ActiveControl);

            Ui.Get<TextBox>(frame, "licenseKeyText").Text = "KEY";
            Ui.Get<TextBox>(frame, "installKeyText").Text = "INSTALL";
            Assert.Equal(new[] { Messages.GetText7() }, Ui.Click(frame, "loadButton"));
            // Refused keys leave the window open with the typed key still in place.
            Assert.True(frame.Visible);
            Assert.Equal("KEY", Ui.Get<TextBox>(frame, "licenseKeyText").Text);
        }
    }

    [Fact]
    public void KeyWindowMovesOnWithEnterAndClosesWithEscape()
    {
        // No using block: the Escape key disposes the frame itself, which the last assertion
        // checks.
        MainFrame frame = new MainFrame();
        frame.Show();
        Ui.Call(frame, "productCodeText_KeyDown", frame, new KeyEventArgs(Keys.Enter));
        Assert.Same(Ui.Get<TextBox>(frame, "licenseKeyText"), frame.ActiveControl);
        // ProcessCmdKey takes the message by reference, so the arguments go in an object array
        // that Invoke can write back into.
        object[] args = { new Message(), Keys.Escape };
        // True means the key was handled by the window.
        Assert.True((bool) typeof(MainFrame).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frame, args));
        Assert.True(frame.IsDisposed);
    }

    [Fact]
    public void LoginRefusesAnEmptyFieldAndKeepsItsInput()
    {
        using (LoginForm login = new LoginForm())
        {
            login.Show();
            Ui.Get<TextBox>(login, "LogText").Text = "operator";
            Ui.Get<TextBox>(login, "JarName").Text = "";
            Assert.Equal(new[] { "Please enter the jar name." }, Ui.Click(login, "Log_Character"));
            // A refused login keeps the window open.
            Assert.True(login.Visible);

            Ui.Get<TextBox>(login, "JarName").Text = "ah300.jar";
            // A complete entry brings up no message box and saves both values to
            // ProgramSettings.Default.
            Assert.Empty(Ui.Click(login, "Log_Character"));
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Equal("ah300.jar", ProgramSettings.Default.JarName);
            Assert.Equal("operator", ProgramSettings.Default.LoginName);
        }
    }

    [Fact]
    public void StartWindowOpensEachForm()
    {
        using (Form start = Program.CreateStartForm())
        {
            start.Show();
            List<string> opened = new List<string>();
            // The buttons sit inside the window's first child control and are clicked in the order
            // of that collection, which sets the order of the expected list.
            foreach (Button button in start.Controls[0].Controls.OfType<Button>())
            {
                opened.AddRange(Ui.Run(button.PerformClick));
            }
            Assert.Equal(new[] { "ProcessForm", "SettingsForm", "SettingsForm2", "MainForm5" }, opened);
        }
    }
}
