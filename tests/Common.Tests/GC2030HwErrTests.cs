/*
 * Checks the hardware error lookup of GC2030HwErrObj through both of its interfaces. IGCZHwError
 * returns an ErrorInformation plus a title and description for a culture. IGCHwErrInfo takes a
 * language flag and an unmanaged table that it fills. A code without a record falls back to the
 * entry of code 0.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using GC2030HwErr;
using Xunit;

public class GC2030HwErrTests
{
    [Fact]
    public void AKnownCodeGivesItsRecordTitleAndDescription()
    {
        IGCZHwError hwErr = new GC2030HwErrObj();
        ErrorInformation info;
        string title, description;
        hwErr.GetErrorInfo(10000, CultureInfo.InvariantCulture, out info, out title, out description);
        Assert.Equal(10000, info.Code);
        Assert.Equal(eErrorLevel.NotDefined, info.Level);
        Assert.Equal(eErrorUnitType.NoUnit, info.UnitType);
        Assert.Equal("Error 10000", title);
        Assert.Equal("Hardware error 10000.", description);
    }

    [Fact]
    public void AnUnknownCodeGivesTheEmptyEntryAndTheTextsOfCodeZero()
    {
        ErrorInformation info;
        string title, description;
        // 41 has no record, so both the information and the texts are those of code 0.
        new GC2030HwErrObj().GetErrorInfo(41, CultureInfo.InvariantCulture, out info, out title, out description);
        Assert.Equal(0, info.Code);
        Assert.Equal(eErrorLevel.NotDefined, info.Level);
        Assert.Equal(eErrorUnitType.NoUnit, info.UnitType);
        Assert.Equal("Error 0", title);
        Assert.Equal("Hardware error 0.", description);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void TheComLookupGivesTheTextsAndFillsTheCallersTable(int useSystemLanguage)
    {
        IGCHwErrInfo hwErr = new GC2030HwErrObj();
        IntPtr table = Marshal.AllocHGlobal(12);
        try
        {
            // Each of the six 2-byte slots starts at -1, so reading 0 afterwards proves that the
            // lookup wrote every one.
            for (int i = 0; i < 12; i += 2) Marshal.WriteInt16(table, i, (short)-1);
            string title, desc;
            // Both flag values are expected to give the same texts and the same zeroed table.
            hwErr.GetErrorInfo(1001, useSystemLanguage, table, out title, out desc);
            Assert.Equal("Error 1001", title);
            Assert.Equal("Hardware error 1001.", desc);
            for (int i = 0; i < 12; i += 2) Assert.Equal(0, Marshal.ReadInt16(table, i));
        }
        finally
        {
            // Freed in finally, since the memory is unmanaged and an assertion may throw first.
            Marshal.FreeHGlobal(table);
        }
    }
}
