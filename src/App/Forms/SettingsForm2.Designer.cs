using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class SettingsForm2
{
    private static readonly string[] comboProperties = { "Priority", "Offset", "Limit", "Threshold", "Capacity", "Depth", "TimeoutSeconds", "Level" };
    private static readonly string[] numericProperties = { "PageSize", "PageLimit", "RetryCount", "MaxEntries", "BatchSize" };
    private Settings2 settings;
    private ComboBox[] combos;
    private ExNumericUpDown[] numerics;

    /// <summary>
    /// 表示する設定です。-1 は未設定で、空欄として表示されます。
    /// </summary>
    internal Settings2 Settings
    {
        get
        {
            return settings;
        }
        set
        {
            settings = value;
            RefreshControls();
        }
    }

    private static PropertyInfo Property(string name)
    {
        return typeof(Settings2).GetProperty(name);
    }

    private void InitializeComponent()
    {
        components = new Container();
        layoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 14, Padding = new Padding(8), AutoScroll = true };
        label1 = new Label();
        textBox1 = new TextBox();
        label2 = new Label();
        label3 = new Label();
        label4 = new Label();
        label5 = new Label();
        label6 = new Label();
        label7 = new Label();
        label8 = new Label();
        label9 = new Label();
        label10 = new Label();
        label11 = new Label();
        label12 = new Label();
        label13 = new Label();
        label14 = new Label();
        comboBox1 = new ComboBox();
        comboBox2 = new ComboBox();
        comboBox3 = new ComboBox();
        comboBox4 = new ComboBox();
        comboBox5 = new ComboBox();
        comboBox6 = new ComboBox();
        comboBox7 = new ComboBox();
        comboBox8 = new ComboBox();
        numericUpDown1 = new ExNumericUpDown();
        numericUpDown2 = new ExNumericUpDown();
        numericUpDown3 = new ExNumericUpDown();
        numericUpDown4 = new ExNumericUpDown();
        numericUpDown5 = new ExNumericUpDown();
        combos = new[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8 };
        numerics = new[] { numericUpDown1, numericUpDown2, numericUpDown3, numericUpDown4, numericUpDown5 };
        Label[] labels = { label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13, label14 };
        Control[] editors = new Control[labels.Length];
        string[] names = new string[labels.Length];
        editors[0] = textBox1;
        names[0] = "Version";
        textBox1.TextChanged += Control_Changed;
        for (int i = 0; i < comboProperties.Length; i++)
        {
            combos[i].Items.AddRange(new object[] { string.Empty, "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            combos[i].TextChanged += Control_Changed;
            editors[1 + i] = combos[i];
            names[1 + i] = comboProperties[i];
        }
        for (int i = 0; i < numericProperties.Length; i++)
        {
            numerics[i].Minimum = -1;
            numerics[i].Maximum = 100000;
            numerics[i].ValueChanged += Control_Changed;
            editors[9 + i] = numerics[i];
            names[9 + i] = numericProperties[i];
        }
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].Text = names[i];
            labels[i].AutoSize = true;
            labels[i].Anchor = AnchorStyles.Left;
            layoutPanel.Controls.Add(labels[i], 0, i);
            layoutPanel.Controls.Add(editors[i], 1, i);
        }
        Controls.Add(layoutPanel);
        ClientSize = new System.Drawing.Size(320, 420);
        StartPosition = FormStartPosition.CenterParent;
        Text = "Settings 2";
        Settings = new Settings2();
    }

    private void RefreshControls()
    {
        isUpdating = true;
        try
        {
            textBox1.Text = settings.HasVersion ? settings.Version.ToString() : string.Empty;
            for (int i = 0; i < comboProperties.Length; i++)
            {
                int value = (int) Property(comboProperties[i]).GetValue(settings);
                combos[i].Text = value >= 0 ? value.ToString() : string.Empty;
            }
            for (int i = 0; i < numericProperties.Length; i++)
            {
                numerics[i].Value = Math.Min((int) Property(numericProperties[i]).GetValue(settings), numerics[i].Maximum);
            }
        }
        finally
        {
            isUpdating = false;
        }
    }

    private static int Parse(string text)
    {
        int value;
        return int.TryParse(text, out value) && value >= 0 ? value : -1;
    }

    private void Control_Changed(object sender, EventArgs e)
    {
        if (isUpdating)
        {
            return;
        }
        settings.Version = Parse(textBox1.Text);
        for (int i = 0; i < comboProperties.Length; i++)
        {
            Property(comboProperties[i]).SetValue(settings, Parse(combos[i].Text));
        }
        for (int i = 0; i < numericProperties.Length; i++)
        {
            Property(numericProperties[i]).SetValue(settings, (int) numerics[i].Value);
        }
        settings.IsDirty = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
