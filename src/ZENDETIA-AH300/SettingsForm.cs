/*
 * Holds the settings dialog's controls and working state, and lets callers subscribe to a
 * completion callback. The constructor fills columnWidths before building the form. Subscription
 * changes go through compare-and-swap loops, so concurrent adds and removes don't overwrite each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class SettingsForm : Form
{
    private int firstValue;
    private int secondValue;
    private int thirdValue;

    /// <summary>
    /// These are static, so every SettingsForm instance shares the same two values.
    /// </summary>
    private static int firstShared;
    private static int secondShared;

    private bool modified;
    private string firstText;
    private string secondText;
    private string thirdText;
    private int firstCount;
    private int secondCount;
    private int thirdCount;
    private long firstSize;
    private long secondSize;
    private List<int> columnWidths;

    private byte[] buffer;
    private BackgroundWorker worker;
    private IStreamBuffer streamBuffer;
    private ConnectionInfo connection;

    private System.Timers.Timer timer;
    private int interval;
    private Dictionary<string, string> settings;
    private CompletedCallback completed;
    private string lastMessage;
    private IContainer components;

    private Label lbTitle;
    private Panel pnlMain;
    private TableLayoutPanel tlpMain;
    private Label label3;
    private PasswordBox txtPassword;
    private Label lbPassword;
    private CheckBox chkHide;
    private ProgressBar pbBar;
    private Button btImport;
    private Button btExport;
    private ListView lvwInfo;
    private Button btClose;
    private Panel pnlSetting;
    private Panel pnlShort;
    private Label label7;
    private TextBox txtShortCode;
    private Label lbShortCode;
    private TableLayoutPanel tlpServers;
    private Label lbServerName;
    private Label lbServerIp;
    private TableLayoutPanel tlpServer1;
    private Label lbServerPortName;
    private TextBox txtServerIp1;
    private TextBox txtServerPort1;
    private TextBox txtServerName1;
    private Label lbServer1;
    private Label lbServer2;
    private Label label16;

    public SettingsForm()
    {
        // The field is passed by ref so the callee can assign it, and this runs before
        // InitializeForm.
        InitializeList(ref columnWidths);
        InitializeForm();
    }

    public static string GetTitle()
    {
        return ResourceStrings.GetString(-1286317843);
    }

    public void AddCompletedHandler(CompletedCallback handler)
    {
        CompletedCallback previous;
        var current = completed;
        // Builds a new chain with handler appended and swaps it in only if completed still holds
        // the chain that was read. If another thread changed it in the meantime, CompareExchange
        // returns the newer chain and the loop retries. With no prior handlers, Combine returns
        // handler itself.
        do
        {
            previous = current;
            var combined = (CompletedCallback) Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref completed, combined, previous);
        } while (current != previous);
    }

    public void RemoveCompletedHandler(CompletedCallback handler)
    {
        CompletedCallback previous;
        var current = completed;
        do
        {
            previous = current;
            // Delegate.Remove takes out the last occurrence of handler, or returns the chain
            // unchanged if handler is absent, so the loop still ends after one successful
            // exchange.
            var remaining = (CompletedCallback) Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref completed, remaining, previous);
        } while (current != previous);
    }
}
