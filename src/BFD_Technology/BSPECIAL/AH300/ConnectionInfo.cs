/*
 * Stores a device address and port. Open connects over TCP and returns the connection's network
 * stream. If the connect fails, the client is closed and the error is rethrown as an IOException
 * that wraps the SocketException.
 */
using System.IO;
using System.Net.Sockets;

/// <summary>
/// AH300への接続先です。アドレスとポートはプログラムの設定から取得します。
/// </summary>
internal sealed class ConnectionInfo
{
    private const int Timeout = 5000;
    private readonly string address;
    private readonly int port;

    public ConnectionInfo(string address, int port)
    {
        this.address = address;
        this.port = port;
    }

    public static ConnectionInfo FromSettings()
    {
        return new ConnectionInfo(ProgramSettings.Default.DeviceAddress, ProgramSettings.Default.DevicePort);
    }

    public string Address
    {
        get { return this.address; }
    }

    public int Port
    {
        get { return this.port; }
    }

    public Stream Open()
    {
        TcpClient client = new TcpClient();
        try
        {
            client.Connect(this.address, this.port);
        }
        catch (SocketException e)
        {
            client.Close();
            throw new IOException(Messages.GetText8(), e);
        }
        // The 5000 ms limits apply to reads and writes on the returned stream, not to Connect,
        // which finishes before they are set.
        client.ReceiveTimeout = Timeout;
        client.SendTimeout = Timeout;
        return client.GetStream();
    }
}
