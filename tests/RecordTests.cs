/*
 * Checks the small record and helper types in isolation: how GroovesharkCountry serialises, parses
 * and turns its values into numbers; the digest format of HashHelper; which certificate problems
 * each policy lets through; the exact bytes PacketHeader marshals to; and what Permissions.All
 * contains. No test here talks to the service.
 */
using System;
using System.Runtime.InteropServices;
using dranotia.Songr.Engines.Grooveshark;
using Xunit;
using CertificateProblem = dranotia.Songr.Engines.Grooveshark.Utilities.SpecialCertificatePolicy.CertificateProblem;

public class CountryTests
{
    [Fact]
    public void SerializeWritesConstructorOrderAndDeserializeReadsItBack()
    {
        var country = new GroovesharkCountry(1, 2, 3, 4, 5, 6, 7);
        Assert.Equal("1-2-3-4-5-6-7", country.Ex_Serialize());

        var back = GroovesharkCountry.Ex_Deserialize("1-2-3-4-5-6-7");
        // Parsed values come back as longs, so the expected array holds 1L to 7L rather than ints.
        Assert.Equal(new object[] { 1L, 2L, 3L, 4L, 5L, 6L, 7L }, new[] { back.CC3, back.DMA, back.CC2, back.ID, back.CC1, back.CC4, back.IPR });
    }

    [Fact]
    public void FixNumbersTurnsNullIntoZeroAndHeadersNormaliseTheCallersCountry()
    {
        // FixNumbers turns unset properties into 0L.
        var empty = new GroovesharkCountry();
        empty.FixNumbers();
        Assert.Equal(0L, empty.CC1);
        Assert.Equal(0L, empty.IPR);

        // CC1 is given as the string "12" and becomes the long 12 once the header is built: the
        // header keeps the caller's own country object and normalises it in place.
        var country = new GroovesharkCountry { CC1 = "12", ID = 3 };
        var header = new GroovesharkHeader("uuid", "session", "client", "1", "token", country);
        Assert.Same(country, header.country);
        Assert.Equal(12L, country.CC1);
        Assert.Equal(3L, country.ID);
        Assert.Equal(0L, country.DMA);
    }

    [Fact]
    public void DeserializeOfFewerThanSevenPartsThrows()
    {
        // Six dash-separated parts are one too few, and the read of the seventh throws.
        Assert.Throws<IndexOutOfRangeException>(() => GroovesharkCountry.Ex_Deserialize("1-2-3-4-5-6"));
    }
}

public class HashTests
{
    [Fact]
    public void DigestsAreLowerCaseHexAndNonAsciiHashesAsQuestionMark()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", HashHelper.GetMD5Hash("abc"));
        Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", HashHelper.GetSHA1Hash("abc"));
        // A character outside ASCII hashes as a question mark, so "café" and "caf?" give the same
        // digest under both algorithms.
        Assert.Equal(HashHelper.GetMD5Hash("caf?"), HashHelper.GetMD5Hash("café"));
        Assert.Equal(HashHelper.GetSHA1Hash("caf?"), HashHelper.GetSHA1Hash("café"));
    }
}

public class CertificatePolicyTests
{
    private const int Expired = -2146762495;
    private const int Revoked = -2146762484;

    [Fact]
    public void IgnorePolicyPassesOnlyACertificateWithoutProblem()
    {
        var policy = new Utilities.IgnoreCertificatePolicy();
        // The ignore policy passes only a problem code of 0; an expired certificate is rejected.
        Assert.True(policy.CheckValidationResult(null, null, null, 0));
        Assert.False(policy.CheckValidationResult(null, null, null, Expired));
    }

    [Fact]
    public void SpecialPolicyPassesOnlyListedProblems()
    {
        // Only the listed problems pass besides 0; a null list passes 0 alone.
        var policy = new Utilities.SpecialCertificatePolicy(new[] { CertificateProblem.CertEXPIRED });
        Assert.True(policy.CheckValidationResult(null, null, null, 0));
        Assert.True(policy.CheckValidationResult(null, null, null, Expired));
        Assert.False(policy.CheckValidationResult(null, null, null, Revoked));

        var strict = new Utilities.SpecialCertificatePolicy(null);
        Assert.True(strict.CheckValidationResult(null, null, null, 0));
        Assert.False(strict.CheckValidationResult(null, null, null, Expired));
    }
}

public class PacketHeaderTests
{
    [Fact]
    public void MarshalsToTheMpegLayer3FormatBlock()
    {
        var header = new PacketHeader(44100, 2, 417, 128000);
        int size = Marshal.SizeOf(typeof(PacketHeader));
        IntPtr memory = Marshal.AllocHGlobal(size);
        var bytes = new byte[size];
        try
        {
            Marshal.StructureToPtr(header, memory, false);
            Marshal.Copy(memory, bytes, 0, size);
        }
        finally
        {
            Marshal.FreeHGlobal(memory);
        }
        // The expected bytes pin the whole marshalled layout, so any change to field order, size
        // or packing of PacketHeader changes them.
        Assert.Equal("55-00-02-00-44-AC-00-00-80-3E-00-00-01-00-00-00-0C-00-01-00-00-00-00-00-A1-01-01-00-00-00", BitConverter.ToString(bytes));
    }
}

public class PermissionsTests
{
    [Fact]
    public void AllHoldsEveryPermissionUpToShare()
    {
        // Share and Inherited must both be inside All.
        Assert.True(Permissions.All.HasFlag(Permissions.Share | Permissions.Inherited));
    }
}
