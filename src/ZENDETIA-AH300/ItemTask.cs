/// <summary>
/// <see cref="SettingsForm"/>が機器に対して行う作業です。
/// </summary>
internal enum ItemTask
{
    Import,
    Export
}
