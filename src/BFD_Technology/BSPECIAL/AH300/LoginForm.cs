/*
 * Defines a WinForms login dialog whose constructor calls InitializeComponent to build the
 * controls. Dispose, InitializeComponent, the event handlers and the three view helpers contain no
 * logic in this class. Each one packs this, plus any event arguments, into an array and runs it
 * through the engine from ResourceLoader.GetEngine together with ResourceLoader.GetStream and a
 * fixed key string per method.
 */
using BFDX.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class LoginForm : Form
{
    private IStreamBuffer buffer;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private Button Log_Character;
    private TextBox LogText;
    private Button btnClose;
    private Label label2;
    private TextBox JarName;

    public LoginForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// This override does not call base.Dispose itself; it passes the disposing flag to the engine.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "`f5n;NK'![", new object[] { this, disposing });
    }

    /// <summary>
    /// Every control field stays null until this call has run, so the constructor must call it
    /// before anything touches the controls.
    /// </summary>
    private void InitializeComponent()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "0kQB*NK'![", new object[] { this });
    }

    /// <summary>
    /// The handlers forward the original sender and event arguments unchanged.
    /// </summary>
    private void Log_Character_Click(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "96H2SNK'![", new object[] { this, sender, e });
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "F)d/\"NK'![", new object[] { this, sender, e });
    }

    private void LoginForm_Load(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "Bl]/nNK'![", new object[] { this, sender, e });
    }

    private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "P`:T^NK'![", new object[] { this, sender, e });
    }

    private void UpdateView()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "@V1R[NK'![", new object[] { this });
    }

    private void ApplyInput()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "Y$m9MNK'![", new object[] { this });
    }

    private void ResetInput()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "VdPIENK'![", new object[] { this });
    }
}
