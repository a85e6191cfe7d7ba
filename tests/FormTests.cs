/*
 * Checks that SettingsForm2 binds its controls to a Settings2 and writes edits straight back into
 * it, that each Settings2 constructor overload sets only the values it is given, and that
 * MainForm5 restores its selections in a new instance after an earlier one is closed.
 */
using System.Windows.Forms;
using BFDX.Windows.Forms;
using Xunit;

public class FormTests
{
    [Fact]
    public void SettingsForm2ShowsASettings2AndWritesChangesBack()
    {
        Settings2 settings = new Settings2(true, 1, 2, 3, 4, 5, 6, 7, 8, 9);
        using (SettingsForm2 form = new SettingsForm2())
        {
            form.Settings = settings;
            form.Show();
            Assert.Equal(1, Ui.Get<ExNumericUpDown>(form, "numericUpDown1").Value);
            Assert.Equal("6", Ui.Get<ComboBox>(form, "comboBox1").Text);
            Assert.Equal("", Ui.Get<ComboBox>(form, "comboBox4").Text);
            // Showing the form and filling its controls does not mark the settings as changed.
            Assert.False(settings.IsDirty);

            // Edits reach the bound object at once, without any save step.
            Ui.Get<ComboBox>(form, "comboBox4").Text = "3";
            // -1 in this control clears the batch size rather than storing a negative value.
            Ui.Get<ExNumericUpDown>(form, "numericUpDown5").Value = -1;
            Assert.Equal(3, settings.Threshold);
            Assert.False(settings.HasBatchSize);
            Assert.True(settings.IsDirty);
            // An unrelated value keeps what the constructor gave it.
            Assert.Equal(6, settings.Priority);
        }
    }

    [Fact]
    public void Settings2LeavesWhatItIsNotGivenUnset()
    {
        Settings2 empty = new Settings2();
        Assert.False(empty.HasPageSize || empty.HasLevel || empty.IsLoaded);
        // With ten values after the two flags, Threshold takes the last one (9), and values beyond
        // the ten stay unset.
        Settings2 ten = new Settings2(true, true, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
        Assert.True(ten.IsLoaded && ten.IsDirty && ten.HasPageSize);
        Assert.Equal(9, ten.Threshold);
        Assert.False(ten.HasCapacity || ten.HasOrdinal);
        // The overload with thirteen values adds Depth and TimeoutSeconds after the first ten.
        Settings2 thirteen = new Settings2(true, true, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12);
        Assert.Equal(11, thirteen.Depth);
        Assert.Equal(12, thirteen.TimeoutSeconds);
    }

    [Fact]
    public void MainForm5KeepsItsOptionsBetweenRuns()
    {
        using (MainForm5 form = new MainForm5())
        {
            form.Show();
            Assert.Equal(4, Ui.Get<ComboBox>(form, "comboBox1").Items.Count);
            Ui.Get<ComboBox>(form, "comboBox1").SelectedIndex = 2;
            Ui.Get<ComboBox>(form, "comboBox2").SelectedIndex = 3;
            Ui.Get<ComboBox>(form, "comboBox3").SelectedIndex = 0;
            Ui.Get<ExNumericUpDown>(form, "numericUpDown").Value = 42;
            // Closing the first instance is what stores the choices; the second instance must show
            // them again.
            form.Close();
        }
        using (MainForm5 form = new MainForm5())
        {
            form.Show();
            // Index 2 of comboBox1 shows the U range description, and index 0 of comboBox3 shows
            // Off.
            Assert.Equal("400-480(U)", Ui.Get<ComboBox>(form, "comboBox1").Text);
            Assert.Equal("3", Ui.Get<ComboBox>(form, "comboBox2").Text);
            Assert.Equal("Off", Ui.Get<ComboBox>(form, "comboBox3").Text);
            Assert.Equal(42, Ui.Get<ExNumericUpDown>(form, "numericUpDown").Value);
        }
    }
}
