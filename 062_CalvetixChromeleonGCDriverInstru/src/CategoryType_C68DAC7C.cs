using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum CompressMode {
    
    /// <remarks/>
    Water,
    
    /// <remarks/>
    Acetonitrile,
    
    /// <remarks/>
    Methanol,
    
    /// <remarks/>
    Hexane,
    
    /// <remarks/>
    UserDefined,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum FCVModel {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    LPGEUnit,
    
    /// <remarks/>
    FCV10AL,
    
    /// <remarks/>
    FCV10ALvp,
    
    /// <remarks/>
    FCV11AL,
    
    /// <remarks/>
    FCV11ALS,
    
    /// <remarks/>
    FCV15AL,
    
    /// <remarks/>
    RSV30A,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum MTPOrderType {
    
    /// <remarks/>
    ColumnMajor,
    
    /// <remarks/>
    RowMajor,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum MergeMode {
    
    /// <remarks/>
    Clear,
    
    /// <remarks/>
    Merge,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum RackCode {
    
    /// <remarks/>
    ChangerNone = 0,
    
    /// <remarks/>
    ChangerMTP96 = 1,
    
    /// <remarks/>
    ChangerMTP384 = 2,
    
    /// <remarks/>
    ChangerDWP384 = 3,
    
    /// <remarks/>
    ChangerDWP96 = 4,
    
    /// <remarks/>
    Changer1p5ml = 7,
    
    /// <remarks/>
    RackNone = 255,
    
    /// <remarks/>
    Rack1p5ml_105 = 49,
    
    /// <remarks/>
    Rack1p5ml_70 = 65,
    
    /// <remarks/>
    Rack1ml_Cool = 66,
    
    /// <remarks/>
    Rack4ml_Cool = 67,
    
    /// <remarks/>
    RackMTP96_Cool = 68,
    
    /// <remarks/>
    RackMTP384_Cool = 69,
    
    /// <remarks/>
    RackDeepWell96_Cool = 70,
    
    /// <remarks/>
    RackDeepWell384_Cool = 71,
    
    /// <remarks/>
    iSeries1ml = 81,
    
    /// <remarks/>
    iSeries1p5ml = 83,
    
    /// <remarks/>
    iSeries4ml = 82,
    
    /// <remarks/>
    iSeriesMTP96 = 84,
    
    /// <remarks/>
    iSeriesMTP384 = 85,
    
    /// <remarks/>
    iSeriesDWP96 = 86,
    
    /// <remarks/>
    iSeriesDWP384 = 87,
    
    /// <remarks/>
    Control = 1000,
    
    /// <remarks/>
    ChangerRack = 2000,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum RackPositionID {
    
    /// <remarks/>
    Normal = 0,
    
    /// <remarks/>
    MP_L = 10,
    
    /// <remarks/>
    MP_M = 11,
    
    /// <remarks/>
    MP_R = 12,
    
    /// <remarks/>
    Changer_A = 20,
    
    /// <remarks/>
    Changer_B = 21,
    
    /// <remarks/>
    Changer_C = 22,
    
    /// <remarks/>
    Changer_D = 23,
    
    /// <remarks/>
    iSeries_RackL = 30,
    
    /// <remarks/>
    iSeries_RackR = 31,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum SampleState {
    
    /// <remarks/>
    None,
    
    /// <remarks/>
    Preparing,
    
    /// <remarks/>
    Running,
    
    /// <remarks/>
    Finishing,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum SampleType {
    
    /// <remarks/>
    ManualRun,
    
    /// <remarks/>
    BlankRun,
    
    /// <remarks/>
    ManualInjection,
    
    /// <remarks/>
    Injection,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum SystemCheckState {
    
    /// <remarks/>
    Idle,
    
    /// <remarks/>
    Running,
    
    /// <remarks/>
    Stopping,
    
    /// <remarks/>
    Error,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum TrayType {
    
    /// <remarks/>
    Rack_1p5ml_105,
    
    /// <remarks/>
    Rack_1p5ml_70,
    
    /// <remarks/>
    Rack_1ml_Cool,
    
    /// <remarks/>
    Rack_4ml_Cool,
    
    /// <remarks/>
    Rack_MTP96_Cool,
    
    /// <remarks/>
    Rack_MTP384_Cool,
    
    /// <remarks/>
    Rack_DeepWell96_Cool,
    
    /// <remarks/>
    Rack_DeepWell384_Cool,
    
    /// <remarks/>
    ChangerRack,
    
    /// <remarks/>
    Plate_MTP96,
    
    /// <remarks/>
    Plate_DWP96,
    
    /// <remarks/>
    Plate_1p5ml,
    
    /// <remarks/>
    Plate_MTP384,
    
    /// <remarks/>
    Plate_DWP384,
    
    /// <remarks/>
    Plate_1ml,
    
    /// <remarks/>
    Plate_4ml,
    
    /// <remarks/>
    Control,
    
    /// <remarks/>
    DummyRack,
    
    /// <remarks/>
    DummyTray,
}
}
