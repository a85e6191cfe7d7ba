/*
 * Tests firmware writing, settings export and import, profile serialization and value ranges
 * against an Ah300StandIn started on the configured device port. xUnit builds a new instance for
 * each test, so each test gets its own started device and its own temporary jar file, and Dispose
 * stops one and deletes the other. Firmware tests go through WriteFirmware, which fills the jar,
 * points ProgramSettings.Default.JarName at it and drives ProcessForm. Results are read back as
 * message box texts from Ui.Click and as values stored on the device. Tests that need a device
 * that does not answer stop it before driving the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

public sealed class DeviceTests : IDisposable
{
    /// <summary>
    /// Shared by the constructor, Dispose and every test; reading a key that was never written
    /// gives null, which the tests use to prove nothing was stored.
    /// </summary>
    private readonly Ah300StandIn device = new Ah300StandIn(ProgramSettings.Default.DevicePort);
    private readonly string jar = Path.GetTempFileName();

    public DeviceTests()
    {
        device.Start();
    }

    public void Dispose()
    {
        device.Stop();
        File.Delete(jar);
    }

    /// <summary>
    /// Writes size bytes to the jar, where byte i is i modulo 256 (for example, index 300 holds
    /// 44). It then clicks Dowrite and waits until at least one message box has been closed, and
    /// reports the progress bar value as it stands after that.
    /// </summary>
    private List<string> WriteFirmware(bool matchVersion, string version, int size, out int progress)
    {
        File.WriteAllBytes(jar, Enumerable.Range(0, size).Select(i => (byte) i).ToArray());
        // The form reads the jar path from the shared settings rather than taking it as an
        // argument, so this must be set before the form is built.
        ProgramSettings.Default.JarName = jar;
        using (ProcessForm form = new ProcessForm(matchVersion))
        {
            form.Show();
            Ui.Get<TextBox>(form, "FirmwareVersion").Text = version;
            List<string> messages = Ui.Click(form, "Dowrite", seen => seen.Count > 0);
            progress = Ui.Get<ProgressBar>(form, "Pbar").Value;
            return messages;
        }
    }

    /// <summary>
    /// Decodes a stored value as UTF-8, or returns null when the key is absent.
    /// </summary>
    private string Stored(string key)
    {
        byte[] value = device.Get(key);
        return value == null ? null : Encoding.UTF8.GetString(value);
    }

    [Fact]
    public void FirmwareIsWrittenToTheDevice()
    {
        int progress;
        Assert.Equal(new[] { Messages.GetText11() }, WriteFirmware(true, "10.01.01", 3000, out progress));
        Assert.Equal(100, progress);
        // Only the file name is stored, not the full temporary path.
        Assert.Equal(Path.GetFileName(jar), Stored("name"));
        Assert.Equal("10.01.01", Stored("version"));
        Assert.Equal(Enumerable.Range(0, 3000).Select(i => (byte) i), device.Get("data"));
    }

    [Theory]
    [InlineData("version", "The firmware version of the device does not match 9.0.")]
    [InlineData("full", "The device refused the command.")]
    [InlineData("absent", "The device does not answer.")]
    public void FirmwareWriteThatFailsEndsInAMessage(string failure, string message)
    {
        // Stopping the device before the form is built makes the write meet a device that does not
        // answer.
        if (failure == "absent")
        {
            device.Stop();
        }
        int progress;
        // "version" sends 9.0 instead of a matching version, "full" sends one byte more than
        // Ah300StandIn.Capacity, and the other cases send a 10-byte image.
        List<string> messages = WriteFirmware(true, failure == "version" ? "9.0" : "10.01.01", failure == "full" ? Ah300StandIn.Capacity + 1 : 10, out progress);
        Assert.Equal(new[] { message }, messages);
        // No failure may leave partial data on the device.
        Assert.Null(device.Get("data"));
        if (failure == "version")
        {
            // The name still reads AH300 rather than the jar's file name, so a version mismatch
            // stops before the name is overwritten.
            Assert.Equal("AH300", Stored("name"));
        }
    }

    [Fact]
    public void SettingsAreExportedAndImportedAgain()
    {
        using (SettingsForm form = new SettingsForm())
        {
            form.Show();
            int runs = 0, removedRuns = 0;
            // Kept in a variable so that the same delegate instance can be passed to
            // RemoveCompletedHandler.
            SettingsForm.CompletedCallback removed = () => removedRuns++;
            form.AddCompletedHandler(() => runs++);
            form.AddCompletedHandler(removed);
            form.RemoveCompletedHandler(removed);
            Ui.Get<TextBox>(form, "txtPassword").Text = "secret";
            Ui.Get<TextBox>(form, "txtServerIp2").Text = "10.0.0.2";
            Ui.Get<TextBox>(form, "txtServerPort2").Text = "8081";
            // The export counts as finished once the remaining handler has run once; the value is
            // then checked on the device itself.
            Assert.Equal(new[] { Messages.GetText13() }, Ui.Click(form, "btExport", seen => runs == 1));
            Assert.Equal("8081", Stored("server 2 port"));

            // Both fields are cleared first, so values that reappear after import must have come
            // from the device.
            Ui.Get<TextBox>(form, "txtPassword").Text = "";
            Ui.Get<TextBox>(form, "txtServerPort2").Text = "";
            Assert.Equal(new[] { Messages.GetText12() }, Ui.Click(form, "btImport", seen => runs == 2));
            Assert.Equal("secret", Ui.Get<TextBox>(form, "txtPassword").Text);
            Assert.Equal("8081", Ui.Get<TextBox>(form, "txtServerPort2").Text);
            // Index 7 of the info list is the line for the server 2 port.
            Assert.Equal("server 2 port: read", Ui.Get<ListView>(form, "lvwInfo").Items[7].Text);
            Assert.Equal(100, Ui.Get<ProgressBar>(form, "pbBar").Value);
            // The removed handler never ran, although both export and import completed.
            Assert.Equal(0, removedRuns);
        }
    }

    /// <summary>
    /// Cases are an empty password, a non-numeric server 1 port, and a valid port with the device
    /// stopped.
    /// </summary>
    [Theory]
    [InlineData("", "1", "Please enter the password.")]
    [InlineData("secret", "port", "The port of Server 1 must be a number.")]
    [InlineData("secret", "absent", "The device does not answer.")]
    public void SettingsExportIsRefused(string password, string port, string message)
    {
        if (port == "absent")
        {
            device.Stop();
        }
        using (SettingsForm form = new SettingsForm())
        {
            form.Show();
            int runs = 0;
            form.AddCompletedHandler(() => runs++);
            Ui.Get<TextBox>(form, "txtPassword").Text = password;
            Ui.Get<TextBox>(form, "txtServerPort1").Text = port == "absent" ? "1" : port;
            Assert.Equal(new[] { message }, Ui.Click(form, "btExport", seen => seen.Count > 0));
            // A refused export stores nothing on the device, not even the password.
            Assert.Null(device.Get("password"));
        }
    }

    [Fact]
    public void DeviceProfileRoundTrips()
    {
        // The profile takes its address and port from ProgramSettings.Default through
        // ConnectionInfo.FromSettings, which is why the assertions compare against those settings.
        DeviceProfile profile = new DeviceProfile(ConnectionInfo.FromSettings(), ValueRange.RangeU, new Version(10, 1, 1));
        DeviceProfile back = DeviceProfile.Deserialize(new StreamBuffer(profile.Serialize()));
        Assert.Equal(ProgramSettings.Default.DeviceAddress, back.Model.Address);
        Assert.Equal(ProgramSettings.Default.DevicePort, back.Model.Port);
        Assert.True(back.Range.Equals(ValueRange.RangeU));
        Assert.Equal(new Version(10, 1, 1), back.FrimwareVersion);
    }

    [Fact]
    public void ValueRangeRules()
    {
        ValueRange v = ValueRange.RangeV;
        Assert.Equal("V", v.ToString());
        Assert.Equal("136-174(V)", v.Description);
        Assert.Equal("V: 136-174 MHz", v.Format());
        // Both bounds count as inside the range, while 174.5 falls outside and Clamp pulls values
        // outside to the nearest bound.
        Assert.True(v.Contains(136) && v.Contains(174));
        Assert.False(v.Contains(174.5m));
        Assert.Equal(174, v.Clamp(500));
        Assert.Equal(136, v.Clamp(100));
        // A range built with the same bounds as a named range gets that range's mark, while other
        // bounds get a "low-high" mark.
        Assert.Equal("UH", ValueRange.Create(450, 520).Mark);
        Assert.Equal("1-2", ValueRange.Create(1, 2).Mark);
        Assert.True(ValueRange.RangeM.Equals(ValueRange.RangeM));
        Assert.False(v.Equals(ValueRange.RangeM));
        Assert.False(v.Equals(null));
    }
}
