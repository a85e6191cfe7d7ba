/*
 * All code shares the one Synchronized instance returned by Default, so a value set by one form is
 * seen by the others on their next read. User values reach disk only when Save is called, as
 * LoginForm does.
 */
using System.Configuration;

/// <summary>
/// プログラムの設定です。機器のアドレスとポートはApp.configのappSettingsに、利用者の入力はユーザーの設定に保存されます。
/// </summary>
internal sealed class ProgramSettings : ApplicationSettingsBase
{
    private static readonly ProgramSettings defaultInstance = (ProgramSettings) Synchronized(new ProgramSettings());

    public static ProgramSettings Default
    {
        get { return defaultInstance; }
    }

    public string DeviceAddress
    {
        // Returns null when the key is absent from appSettings. The value is read again on every
        // access.
        get { return ConfigurationManager.AppSettings["DeviceAddress"]; }
    }

    public int DevicePort
    {
        // int.Parse throws ArgumentNullException when the key is missing and FormatException when
        // it is not a number. It runs on every access.
        get { return int.Parse(ConfigurationManager.AppSettings["DevicePort"]); }
    }

    [UserScopedSetting, DefaultSettingValue("")]
    public string LoginName
    {
        // The empty default makes this an empty string, not null, before anything has been saved.
        get { return (string) this["LoginName"]; }
        set { this["LoginName"] = value; }
    }

    [UserScopedSetting, DefaultSettingValue("")]
    public string JarName
    {
        get { return (string) this["JarName"]; }
        set { this["JarName"] = value; }
    }

    [UserScopedSetting, DefaultSettingValue("0")]
    public int Band
    {
        get { return (int) this["Band"]; }
        set { this["Band"] = value; }
    }

    [UserScopedSetting, DefaultSettingValue("0")]
    public int Squelch
    {
        get { return (int) this["Squelch"]; }
        set { this["Squelch"] = value; }
    }

    [UserScopedSetting, DefaultSettingValue("0")]
    public int Vox
    {
        get { return (int) this["Vox"]; }
        set { this["Vox"] = value; }
    }

    [UserScopedSetting, DefaultSettingValue("1")]
    public int Channel
    {
        get { return (int) this["Channel"]; }
        set { this["Channel"] = value; }
    }

    [UserScopedSetting, DefaultSettingValue("True")]
    public bool Beep
    {
        get { return (bool) this["Beep"]; }
        set { this["Beep"] = value; }
    }
}
