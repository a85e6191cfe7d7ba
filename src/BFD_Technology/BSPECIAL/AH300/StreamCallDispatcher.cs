/*
 * Keeps at most one connection. Open replaces any earlier stream and must finish its handshake
 * before Send or Read, which use the reader and writer that Open creates. Each request is written
 * and flushed before its reply byte is read, so calls run one at a time and block until the device
 * answers.
 */
using System.IO;
using System.Text;

/// <summary>
/// <see cref="ControlCodes"/>の手順でAH300とやり取りします。
/// 各要求は1バイトのコードに続けて、文字列(長さ付き)とデータ(Int32の長さとバイト列)を送ります。
/// 機器はACKかNAKで答え、読み出し('R')にはDとデータで答えます。
/// </summary>
internal sealed class StreamCallDispatcher
{
    private readonly ConnectionInfo connection;
    private Stream stream;
    private BinaryReader reader;
    private BinaryWriter writer;

    public StreamCallDispatcher(ConnectionInfo connection)
    {
        this.connection = connection;
    }

    public void Open()
    {
        // Closing first means a second Open drops the previous stream instead of leaking it.
        this.Close();
        this.stream = this.connection.Open();
        this.reader = new BinaryReader(this.stream, Encoding.UTF8);
        this.writer = new BinaryWriter(this.stream, Encoding.UTF8);
        try
        {
            // If the handshake is refused or throws, the stream is closed and the exception is
            // rethrown, so a caller never holds a half-open connection.
            if (!this.Send(ControlCodes.GetCodeC(), null, null))
            {
                throw new IOException(Messages.GetText9());
            }
        }
        catch
        {
            this.Close();
            throw;
        }
    }

    public void Close()
    {
        if (this.stream != null)
        {
            this.stream.Dispose();
            this.stream = null;
        }
    }

    public bool Send(byte code, string text, byte[] data)
    {
        this.Write(code, text, data);
        return this.reader.ReadByte() == ControlCodes.GetCode6();
    }

    public byte[] Read(string key)
    {
        this.Write(ControlCodes.GetCodeR(), key, null);
        if (this.reader.ReadByte() != ControlCodes.GetCodeD())
        {
            return null;
        }
        // The length is a little-endian Int32 followed by that many bytes. ReadBytes returns fewer
        // bytes if the stream ends early.
        return this.reader.ReadBytes(this.reader.ReadInt32());
    }

    private void Write(byte code, string text, byte[] data)
    {
        this.writer.Write(code);
        if (text != null)
        {
            // BinaryWriter prefixes the UTF-8 string with its 7-bit encoded length. A null text or
            // null data is left out entirely, so the receiver must know from the code which parts
            // follow.
            this.writer.Write(text);
        }
        if (data != null)
        {
            this.writer.Write(data.Length);
            this.writer.Write(data);
        }
        this.writer.Flush();
    }
}
