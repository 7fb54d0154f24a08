using System;
using System.Xml;
using Calvetix.GCDriver.SupportedDevices;
using Xunit;

public class SupportedDevicesTests
{
    // Job: a DLL ID gives its device type and its display name (as the GC config reads an extension).
    [Fact]
    public void DllID_GivesDeviceTypeAndDisplayName()
    {
        var typeService = new DllIDDeviceTypeService();
        var nameProvider = new DllIDDisplayNameProvider();

        Assert.True(typeService.IsHSS(EDllID.HS20));
        Assert.False(typeService.IsGC(EDllID.HS20));
        Assert.Equal("HS20", nameProvider.GetDisplayName(EDllID.HS20));
        Assert.True(typeService.IsGC(EDllID.GCZ));
        Assert.False(typeService.IsHSS(EDllID.GCZ));
        Assert.Equal("GCZ", nameProvider.GetDisplayName(EDllID.GCZ));
    }

    // Job: the DLL ID found in a config XML, and the lists the services look up, in the enum's order.
    [Fact]
    public void ConfigXml_GivesDllID_AndListsGroupIDsInEnumOrder()
    {
        var typeService = new DllIDDeviceTypeService();

        Assert.True(new DllIDService().TryGet(
            "<Config><Modules><Ext><DriverDllID>HS10</DriverDllID></Ext></Modules></Config>", out EDllID id));

        Assert.Equal(EDllID.HS10, id);
        Assert.Equal(new[] { EDllID.HS20, EDllID.HS10 }, typeService.GetAllHSSID().ToArray());
        Assert.Equal(new[] { EDllID.GCX, EDllID.GC2014, EDllID.GC2025, EDllID.GCZ }, typeService.GetAllGCID().ToArray());
    }

    // Members without a DeviceInfo attribute, and values with no member, belong to no group.
    [Theory]
    [InlineData(EDllID.Other)]
    [InlineData(EDllID.NoUse)]
    [InlineData((EDllID)99)]
    public void UntaggedOrUndefinedID_IsInNoGroup(EDllID id)
    {
        var typeService = new DllIDDeviceTypeService();

        Assert.False(typeService.IsGC(id));
        Assert.False(typeService.IsHSS(id));
        Assert.False(typeService.IsDetector(id));
    }

    // No member is tagged Detector, so the detector list is empty.
    [Fact]
    public void DetectorList_IsEmpty()
    {
        Assert.Empty(new DllIDDeviceTypeService().GetAllDetectorID());
    }

    // Other and NoUse are shown as "None"; a value without a resource key gives an empty name.
    [Theory]
    [InlineData(EDllID.Other, "None")]
    [InlineData(EDllID.NoUse, "None")]
    [InlineData((EDllID)99, "")]
    public void DisplayName_OfNonDevices(EDllID id, string expected)
    {
        Assert.Equal(expected, new DllIDDisplayNameProvider().GetDisplayName(id));
    }

    // Without a DriverDllID element anywhere, TryGet answers false and gives Other.
    [Theory]
    [InlineData("<Config/>")]
    [InlineData("<Config><A><B>HS20</B></A><C/></Config>")]
    public void TryGet_WithoutElement_GivesFalseAndOther(string xml)
    {
        Assert.False(new DllIDService().TryGet(xml, out EDllID id));
        Assert.Equal(EDllID.Other, id);
    }

    // The element is matched by local name (root included, any namespace), its text by member name or
    // number; the search is depth-first, so a nested earlier element beats a later sibling.
    [Theory]
    [InlineData("<DriverDllID>GC2025</DriverDllID>", EDllID.GC2025)]
    [InlineData("<c:Config xmlns:c='urn:x'><c:DriverDllID>GC2014</c:DriverDllID></c:Config>", EDllID.GC2014)]
    [InlineData("<Config><DriverDllID>4</DriverDllID></Config>", EDllID.HS20)]
    [InlineData("<Config><A><DriverDllID>HS10</DriverDllID></A><DriverDllID>HS20</DriverDllID></Config>", EDllID.HS10)]
    public void TryGet_FindsFirstElementByLocalName(string xml, EDllID expected)
    {
        Assert.True(new DllIDService().TryGet(xml, out EDllID id));
        Assert.Equal(expected, id);
    }

    // Malformed XML and element text that names no member (the match is case-sensitive) throw.
    [Fact]
    public void TryGet_BadXmlOrUnknownName_Throws()
    {
        var service = new DllIDService();

        Assert.Throws<XmlException>(() => service.TryGet("<Config><DriverDllID>HS10</Config>", out _));
        Assert.Throws<ArgumentException>(() => service.TryGet("<Config><DriverDllID>HS30</DriverDllID></Config>", out _));
        Assert.Throws<ArgumentException>(() => service.TryGet("<Config><DriverDllID>hs10</DriverDllID></Config>", out _));
    }
}
