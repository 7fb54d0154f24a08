/*
 * Declares one concrete CombinedConfigIF subclass per integrated model variant, so a caller can
 * get a configuration for a model by choosing a type, with no constructor argument. Each class
 * adds no members, and its parameterless constructor only hands one fixed EnumIntegratedLCModel
 * value to the base, so all behaviour lives in CombinedConfigIF.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    // The combined configuration of each model, as the package definition names it: CombinedConfigIF
    // fixes its model in the constructor these call.
    public class CombinedConfigIFLC2030 : CombinedConfigIF { public CombinedConfigIFLC2030() : base(EnumIntegratedLCModel.LC2030) { } }
    public class CombinedConfigIFLC2030C : CombinedConfigIF { public CombinedConfigIFLC2030C() : base(EnumIntegratedLCModel.LC2030C) { } }
    public class CombinedConfigIFLC2030C3D : CombinedConfigIF { public CombinedConfigIFLC2030C3D() : base(EnumIntegratedLCModel.LC2030C3D) { } }
    public class CombinedConfigIFLC2040C : CombinedConfigIF { public CombinedConfigIFLC2040C() : base(EnumIntegratedLCModel.LC2040C) { } }
    public class CombinedConfigIFLC2040C3D : CombinedConfigIF { public CombinedConfigIFLC2040C3D() : base(EnumIntegratedLCModel.LC2040C3D) { } }
    /// <summary>
    /// LC2030CS is the only variant in this list with no Plus counterpart further down.
    /// </summary>
    public class CombinedConfigIFLC2030CS : CombinedConfigIF { public CombinedConfigIFLC2030CS() : base(EnumIntegratedLCModel.LC2030CS) { } }
    public class CombinedConfigIFLC2030CLT : CombinedConfigIF { public CombinedConfigIFLC2030CLT() : base(EnumIntegratedLCModel.LC2030CLT) { } }
    public class CombinedConfigIFLC2040CLT : CombinedConfigIF { public CombinedConfigIFLC2040CLT() : base(EnumIntegratedLCModel.LC2040CLT) { } }
    /// <summary>
    /// The enum value each constructor passes must carry the same suffix as its class name, since
    /// nothing else ties a class to its model, and a mismatch would make the class configure a
    /// different model without any error.
    /// </summary>
    public class CombinedConfigIFLC2040CMT : CombinedConfigIF { public CombinedConfigIFLC2040CMT() : base(EnumIntegratedLCModel.LC2040CMT) { } }
    public class CombinedConfigIFLC2040C3DMT : CombinedConfigIF { public CombinedConfigIFLC2040C3DMT() : base(EnumIntegratedLCModel.LC2040C3DMT) { } }
    /// <summary>
    /// From here the Plus classes repeat the variants above in the same order, each forwarding the
    /// enum member with the Plus suffix.
    /// </summary>
    public class CombinedConfigIFLC2030Plus : CombinedConfigIF { public CombinedConfigIFLC2030Plus() : base(EnumIntegratedLCModel.LC2030Plus) { } }
    public class CombinedConfigIFLC2030CPlus : CombinedConfigIF { public CombinedConfigIFLC2030CPlus() : base(EnumIntegratedLCModel.LC2030CPlus) { } }
    public class CombinedConfigIFLC2030C3DPlus : CombinedConfigIF { public CombinedConfigIFLC2030C3DPlus() : base(EnumIntegratedLCModel.LC2030C3DPlus) { } }
    public class CombinedConfigIFLC2040CPlus : CombinedConfigIF { public CombinedConfigIFLC2040CPlus() : base(EnumIntegratedLCModel.LC2040CPlus) { } }
    public class CombinedConfigIFLC2040C3DPlus : CombinedConfigIF { public CombinedConfigIFLC2040C3DPlus() : base(EnumIntegratedLCModel.LC2040C3DPlus) { } }
    public class CombinedConfigIFLC2030CLTPlus : CombinedConfigIF { public CombinedConfigIFLC2030CLTPlus() : base(EnumIntegratedLCModel.LC2030CLTPlus) { } }
    public class CombinedConfigIFLC2040CLTPlus : CombinedConfigIF { public CombinedConfigIFLC2040CLTPlus() : base(EnumIntegratedLCModel.LC2040CLTPlus) { } }
    public class CombinedConfigIFLC2040CMTPlus : CombinedConfigIF { public CombinedConfigIFLC2040CMTPlus() : base(EnumIntegratedLCModel.LC2040CMTPlus) { } }
    /// <summary>
    /// Adding a variant needs both a new EnumIntegratedLCModel member and a class here that passes
    /// it, because each constructor names its enum member directly.
    /// </summary>
    public class CombinedConfigIFLC2040C3DMTPlus : CombinedConfigIF { public CombinedConfigIFLC2040C3DMTPlus() : base(EnumIntegratedLCModel.LC2040C3DMTPlus) { } }
}
