using System.IO;

/// <summary>
/// 読み出せるバイト列を表します。
/// </summary>
internal interface IStreamBuffer
{
    Stream Open();
}
