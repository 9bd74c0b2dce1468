using System.Runtime.InteropServices;

/// <summary>
/// Stands where the native record keeps a four-byte flags word.
/// </summary>
public enum NativeHandle
{
}

/// <summary>
/// The 18-byte start of a wave format block; bki counts the bytes that follow it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
public class BasePacket
{
    public MessageId bkc;
    public short bkd;
    public int bke;
    public int bkf;
    public short bkg;
    public short bkh;
    public short bki;
}

public enum PacketKind : ushort
{
    a,
    b,
}
