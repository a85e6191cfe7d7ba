/*
 * Defines a Windows Forms settings dialog whose labels, text box, combo boxes and ExNumericUpDown
 * inputs, placed in a TableLayoutPanel, are kept as fields so the form's code can read and set
 * them, with the constructor building them through InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class SettingsForm2 : Form
{
    private bool isUpdating;
    private IContainer components;
    private TableLayoutPanel layoutPanel;
    private Label label1;
    private TextBox textBox1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private ComboBox comboBox1;
    private ExNumericUpDown numericUpDown1;
    private ExNumericUpDown numericUpDown2;
    private ExNumericUpDown numericUpDown3;
    private Label label6;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private Label label7;
    private Label label8;
    private ComboBox comboBox4;
    private Label label9;
    private Label label10;
    private ComboBox comboBox5;
    private ComboBox comboBox6;
    private ComboBox comboBox7;
    private ComboBox comboBox8;
    private Label label11;
    private ExNumericUpDown numericUpDown4;
    private Label label12;
    private ExNumericUpDown numericUpDown5;
    private Label label13;
    private Label label14;

    /// <summary>
    /// <see cref="SettingsForm2"/>クラスのインスタンスを初期化します。
    /// </summary>
    public SettingsForm2()
    {
        // InitializeComponent has to run before anything else touches the controls, because until
        // it does every control field here is null and using one throws NullReferenceException.
        InitializeComponent();
    }
}
