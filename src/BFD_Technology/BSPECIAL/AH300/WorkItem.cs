/// <summary>
/// ファームウェアの書き込みの結果です。
/// </summary>
internal sealed class WorkItem
{
    /// <summary>
    /// Both fields are set only by the constructor, so the result passes from the worker to the UI
    /// thread unchanged.
    /// </summary>
    private readonly bool success;
    private readonly string message;

    public WorkItem(bool success, string message)
    {
        this.success = success;
        this.message = message;
    }

    public bool Success()
    {
        return this.success;
    }

    public string Message()
    {
        return this.message;
    }
}
