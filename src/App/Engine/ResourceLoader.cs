/*
 * Holds one shared ResourceEngine and the method table, which is read from the embedded resource
 * MethodTable.txt when the class is first used. Read copies any named manifest resource into a
 * byte array.
 */
using System.IO;

/// <summary>
/// プログラムの埋め込みリソースと、メソッド表を実行するエンジンを提供します。
/// </summary>
internal static class ResourceLoader
{
    private static readonly ResourceEngine engine = new ResourceEngine();
    private static readonly IStreamBuffer methodTable = new StreamBuffer(Read("MethodTable.txt"));

    public static ResourceEngine GetEngine()
    {
        return engine;
    }

    /// <summary>
    /// キーとそのキーが表すメソッド本体を対応付けるメソッド表を取得します。
    /// </summary>
    public static IStreamBuffer GetStream()
    {
        return methodTable;
    }

    public static byte[] Read(string name)
    {
        // GetManifestResourceStream returns null for an unknown name, so CopyTo then throws
        // NullReferenceException.
        using (Stream stream = typeof(ResourceLoader).Assembly.GetManifestResourceStream(name))
        using (MemoryStream memory = new MemoryStream())
        {
            stream.CopyTo(memory);
            return memory.ToArray();
        }
    }
}
