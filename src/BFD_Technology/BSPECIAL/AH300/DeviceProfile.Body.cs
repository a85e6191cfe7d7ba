/*
 * Holds a device's connection, value range and firmware version, and turns them into bytes and
 * back. SerializeBody writes the address, port, range minimum, range maximum and version text with
 * BinaryWriter. DeserializeBody reads the same fields in the same order, so the two methods must
 * change together.
 */
using System;
using System.IO;

internal sealed partial class DeviceProfile
{
    private void InitializeBody(ConnectionInfo Model, ValueRange Range, Version FrimwareVersion)
    {
        this.model = Model;
        this.range = Range;
        this.version = FrimwareVersion;
    }

    private byte[] SerializeBody()
    {
        using (MemoryStream stream = new MemoryStream())
        using (BinaryWriter writer = new BinaryWriter(stream))
        {
            writer.Write(this.model.Address);
            writer.Write(this.model.Port);
            writer.Write(this.range.Minimum);
            writer.Write(this.range.Maximum);
            writer.Write(this.version.ToString());
            writer.Flush();
            return stream.ToArray();
        }
    }

    private static DeviceProfile DeserializeBody(IStreamBuffer bytes)
    {
        using (BinaryReader reader = new BinaryReader(bytes.Open()))
        {
            ConnectionInfo model = new ConnectionInfo(reader.ReadString(), reader.ReadInt32());
            // Minimum and maximum are read as Int32, so they must be written as 4-byte ints for
            // the fields after them to be read correctly.
            ValueRange range = ValueRange.Create(reader.ReadInt32(), reader.ReadInt32());
            return new DeviceProfile(model, range, new Version(reader.ReadString()));
        }
    }
}
