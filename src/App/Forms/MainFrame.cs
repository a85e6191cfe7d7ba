using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MainFrame : Form
{
    private IStreamBuffer buffer;

    private string data;

    private IContainer components;

    private Panel mainPanel;

    private Button cancelButton;

    private Button loadButton;

    private TableLayoutPanel tableLayoutPanel1;

    private Label productCodeLabel;

    private Label licenseKeyLabel;

    private Label installKeyLabel;

    private TextBox productCodeText;

    private TextBox licenseKeyText;

    private TextBox installKeyText;

    public MainFrame()
    {
        InitializeComponent();
        InitializeFields();
    }

    private void loadButton_Click(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "Tb`WKNK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "odu/aNK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    private void InitializeFields()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "0*R>rNK'![", new object[1]
        {
            this
        });
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "RLkI>NK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    private void installKeyText_KeyDown(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "M%bl0NK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    protected override bool ProcessCmdKey(ref Message value, Keys keyData)
    {
        object[] @params = new object[3]
        {
            this,
            value,
            keyData
        };

        try
        {
            return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "6nXI[NK'![", @params);
        }
        finally
        {
            value = (Message) @params[1];
        }
    }

    private void licenseKeyText_KeyDown(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "ZkJF[NK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    private void productCodeText_KeyDown(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "6PGH?NK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    private void cancelButton_KeyDown(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "%MFb^NK'![", new object[3]
        {
            this,
            sender,
            e
        });
    }

    private bool ValidateKeys()
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "j=?4NNK'![", new object[1]
        {
            this
        });
    }

    protected override void Dispose(bool disposing)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "W@*[dNK'![", new object[2]
        {
            this,
            disposing
        });
    }

    private void ResetFields()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "Ig1mnNK'![", new object[1]
        {
            this
        });
    }

    private void InitializeComponent()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "ZiuGMNK'![", new object[1]
        {
            this
        });
    }
}
