using System.Runtime.InteropServices;

/// <summary>
/// Stands where the native record keeps a four-byte flags word.
/// </summary>
public enum NativeHandle
{
}

/// <summary>
/// The 18-byte start of a wave format block; ExtraSize counts the bytes that follow it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
public class BasePacket
{
    public MessageId FormatTag;
    public short Channels;
    public int SamplesPerSecond;
    public int AverageBytesPerSecond;
    public short BlockAlign;
    public short BitsPerSample;
    public short ExtraSize;
}

public enum PacketKind : ushort
{
    Unknown,
    Mpeg,
}
