/*
 * Wraps a byte array so that each Open returns a new read-only MemoryStream over it, and the bytes
 * can be read any number of times.
 */
using System.IO;

/// <summary>
/// メモリ上のバイト列を<see cref="IStreamBuffer"/>として表します。
/// </summary>
internal sealed class StreamBuffer : IStreamBuffer
{
    private readonly byte[] data;

    public StreamBuffer(byte[] data)
    {
        this.data = data;
    }

    public Stream Open()
    {
        return new MemoryStream(this.data, false);
    }
}
