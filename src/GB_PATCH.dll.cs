/*
 * Defines sequential-layout classes whose fields are passed to native code, plus an event-args
 * type that holds an exception. NativeBuffer stores its own marshaled size in its first field, and
 * PacketHeader's constructor fills inherited format fields and its own fields from its arguments.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class NativeBuffer
{
    /// <summary>
    /// Computed when each instance is created, and it counts the five ints of Values as stored
    /// inline.
    /// </summary>
    public int StructSize = Marshal.SizeOf(typeof(NativeBuffer));
    public int Flags;
    public int Length;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public int[] Values;
}

[StructLayout(LayoutKind.Sequential)]
internal class NativeRecord
{
    public IntPtr Handle;
    public int Size;
    public int Status;
    public IntPtr Buffer;
    public NativeHandle Owner;
    public int Version;
    public IntPtr Context;
    public IntPtr Callback;
}

/// <summary>
/// Pack = 2 puts fields on 2-byte boundaries, so the ushort fields follow one another without
/// 4-byte padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
public class PacketHeader : BasePacket
{
    private const short HeaderSize = 12;
    public PacketKind Kind;
    public AccessFlags Category;
    public ushort BlockSize;
    public ushort FramesPerBlock;
    public ushort CodecDelay;

    public PacketHeader(int sampleRate, int channels, int blockSize, int bitRate)
    {
        FormatTag = MessageId.u64;
        Channels = (short)channels;
        // Converts bits to bytes with integer division, so 128000 gives 16000.
        AverageBytesPerSecond = bitRate / 8;
        BitsPerSample = 0;
        BlockAlign = 1;
        SamplesPerSecond = sampleRate;
        ExtraSize = HeaderSize;
        Kind = PacketKind.Mpeg;
        Category = AccessFlags.None;
        // The cast keeps only the low 16 bits, so block sizes above 65535 wrap.
        BlockSize = (ushort)blockSize;
        FramesPerBlock = 1;
        CodecDelay = 0;
    }
}

public class ExceptionEventArgs : EventArgs
{
    private readonly Exception exception;

    public ExceptionEventArgs(Exception exception = null)
    {
        this.exception = exception;
    }
}
