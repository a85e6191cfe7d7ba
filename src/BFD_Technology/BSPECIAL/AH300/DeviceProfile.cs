/*
 * Holds a connection, a value range and a version. The constructor, Serialize and Deserialize run
 * no logic of their own here. Each one passes its arguments, and this where needed, to the engine
 * from ResourceLoader.GetEngine together with ResourceLoader.GetStream and a fixed key string.
 * Serialize and Deserialize then cast the returned object. The three properties read and write the
 * backing fields directly.
 */
using System;

internal sealed partial class DeviceProfile
{
    private ConnectionInfo model;
    private ValueRange range;
    private Version version;

    public DeviceProfile(ConnectionInfo Model, ValueRange Range, Version FrimwareVersion)
    {
        // The fields stay null until this engine call returns, because they are not assigned
        // anywhere in the constructor itself.
        this.Initialize(Model, Range, FrimwareVersion);
    }

    public byte[] Serialize()
    {
        // The cast throws InvalidCastException if the engine returns something other than a byte
        // array.
        return (byte[]) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "0Y<7(NK'![", new object[] { this });
    }

    public static DeviceProfile Deserialize(IStreamBuffer bytes)
    {
        // A null result passes through the cast as a null profile.
        return (DeviceProfile) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "rj@ZFNK'![", new object[] { bytes });
    }

    private void Initialize(ConnectionInfo Model, ValueRange Range, Version FrimwareVersion)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "&%IOYNK'![", new object[] { this, Model, Range, FrimwareVersion });
    }

    public ConnectionInfo Model
    {
        get
        {
            return this.model;
        }
        set
        {
            this.model = value;
        }
    }

    public ValueRange Range
    {
        get
        {
            return this.range;
        }
        set
        {
            this.range = value;
        }
    }

    public Version FrimwareVersion
    {
        get
        {
            return this.version;
        }
        set
        {
            this.version = value;
        }
    }
}
