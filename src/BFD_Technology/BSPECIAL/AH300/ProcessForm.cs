/*
 * A form whose members mostly do no work of their own: each packs its instance and arguments into
 * an object array and hands them, with ResourceLoader.GetStream() and a key string, to the engine
 * from ResourceLoader.GetEngine(). Members that return a value cast the engine's object reply, so
 * a reply of another type fails at the cast. The constructor sets the dispatcher first, then the
 * match flag, then calls InitializeComponent. The handler signatures fit BackgroundWorker's
 * DoWork, ProgressChanged and RunWorkerCompleted events and the MatchHandler delegate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ProcessForm : Form
{
    private IStreamBuffer MatchData;
    private string MatchString;
    private string jarName;
    private int Progressvalue;
    private StreamCallDispatcher dispatcher;
    private bool MatchFWVersion;
    private bool MatchFWData;
    private IContainer components;
    private ProgressBar Pbar;
    private Button Close;
    private Button Dowrite;
    private BackgroundWorker backgroundWorker;
    private TableLayoutPanel tableLayoutPanel1;
    private TextBox FirmwareVersion;
    private Label label1;
    private Label Title;

    /// <summary>
    /// The dispatcher field is assigned before SetFWMatch and InitializeComponent run, so both
    /// engine calls receive an instance whose dispatcher is already in place.
    /// </summary>
    public ProcessForm(bool MatchFWVersion)
    {
        InitializeDispatcher(ref this.dispatcher);
        this.SetFWMatch(MatchFWVersion);
        this.InitializeComponent();
    }

    /// <summary>
    /// This is the only member of ProcessForm that reads a field directly instead of going through
    /// the engine.
    /// </summary>
    private int GetProgressvalue()
    {
        return this.Progressvalue;
    }

    private void AddToStatus(string Text)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "`6jO)NK'![", new object[] { this, Text });
    }

    /// <summary>
    /// The reply is cast to WorkItem, which carries both a success flag and a message, unlike the
    /// bool-returning steps below; a null reply passes this cast as null.
    /// </summary>
    private WorkItem WriteSPIFlash(bool MatchFWVersion, BackgroundWorker worker, DoWorkEventArgs e)
    {
        return (WorkItem) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "rR6^dNK'![", new object[] { this, MatchFWVersion, worker, e });
    }

    /// <summary>
    /// The reply is unboxed straight to bool, so a null reply throws NullReferenceException and a
    /// non-bool reply throws InvalidCastException rather than reading as false.
    /// </summary>
    private bool WriteFW(BackgroundWorker worker, DoWorkEventArgs e)
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "DXECDNK'![", new object[] { this, worker, e });
    }

    private bool WriteFWDatta(BackgroundWorker worker, DoWorkEventArgs e)
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "p@!s$NK'![", new object[] { this, worker, e });
    }

    private bool MatchFW(BackgroundWorker worker, DoWorkEventArgs e)
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "_Wd#?NK'![", new object[] { this, worker, e });
    }

    private bool WriteFWName(BackgroundWorker worker, DoWorkEventArgs e)
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "'^1L:NK'![", new object[] { this, worker, e });
    }

    private bool WriteFWVersion(BackgroundWorker worker, DoWorkEventArgs e)
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "rT]?&NK'![", new object[] { this, worker, e });
    }

    /// <summary>
    /// Matches the BackgroundWorker.DoWork signature: the worker arrives as obj, and
    /// DoWorkEventArgs carries the argument in and the result out.
    /// </summary>
    private void backgroundWorker_DoWork(object obj, DoWorkEventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "7-9GhNK'![", new object[] { this, obj, e });
    }

    private void ProgressDisPlay(object obj, ProgressChangedEventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "8c4O.NK'![", new object[] { this, obj, e });
    }

    private void BackgroundWorkerCompleted(object obj, RunWorkerCompletedEventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "Zi,iDNK'![", new object[] { this, obj, e });
    }

    /// <summary>
    /// Has the same shape as the MatchHandler delegate, taking a ProgressResult as its event data.
    /// </summary>
    private bool DoMatchFW(object sender, ProcessForm.ProgressResult result)
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "p&9o2NK'![", new object[] { this, sender, result });
    }

    protected override void Dispose(bool disposing)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "M9Cj=NK'![", new object[] { this, disposing });
    }

    private void InitializeComponent()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "Ze^S$NK'![", new object[] { this });
    }

    /// <summary>
    /// The dispatcher goes in through slot 0 of the array, and whatever the engine leaves there is
    /// copied back to the ref parameter. The finally block does this even when the engine throws.
    /// If the slot then holds another type, the cast throws InvalidCastException, which replaces
    /// any exception from the engine.
    /// </summary>
    private static void InitializeDispatcher(ref StreamCallDispatcher dispatcher)
    {
        object[] arguments = new object[] { dispatcher };
        try
        {
            ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "!R?XbNK'![", arguments);
        }
        finally
        {
            dispatcher = (StreamCallDispatcher) arguments[0];
        }
    }

    private void SetFWMatch(bool MatchFWVersion)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), ")p!u!NK'![", new object[] { this, MatchFWVersion });
    }

    private void Dowrite_Click(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "=j)bbNK'![", new object[] { this, sender, e });
    }

    private void Close_Click(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "+NfY(NK'![", new object[] { this, sender, e });
    }

    private void ProcessForm_Load(object sender, EventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "\"3$4[NK'![", new object[] { this, sender, e });
    }

    private void ProcessForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "fYi`0NK'![", new object[] { this, sender, e });
    }

    private void UpdateView()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), ",K,P%NK'![", new object[] { this });
    }

    private void RefreshStatus()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "IE%5,NK'![", new object[] { this });
    }

    private void ResetStatus()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "1Vo$2NK'![", new object[] { this });
    }

    private bool AllSucess()
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "XQ>D%NK'![", new object[] { this });
    }

    /// <summary>
    /// Has the same parameter list and return type as DoMatchFW, so that method can be bound to
    /// this delegate type.
    /// </summary>
    private delegate bool MatchHandler(object sender, ProcessForm.ProgressResult result);

    private sealed partial class ProgressResult : EventArgs
    {
        /// <summary>
        /// The constructor does not assign these fields itself; it passes both values, together
        /// with the instance, through Initialize.
        /// </summary>
        private string message;
        private ProcessForm.MessageKind kind;

        public ProgressResult(string message, ProcessForm.MessageKind kind)
        {
            this.Initialize(message, kind);
        }

        private void Initialize(string message, ProcessForm.MessageKind kind)
        {
            ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "#Pa7=NK'![", new object[] { this, message, kind });
        }
    }
}
