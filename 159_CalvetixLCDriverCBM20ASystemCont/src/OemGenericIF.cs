/*
 * Two GenericIF subclasses that differ only in the system-type string they give the base: "OEM_AB"
 * or "JASPER".
 */
namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 他社(OEM2)用のCBM GenericIF
    /// </summary>
    public class Oem2GenericIF : GenericIF
    {
        /// <summary>
        /// The parameterless base constructor runs first, so the system type is set afterwards
        /// instead of being passed in.
        /// </summary>
        public Oem2GenericIF() : base()
        {
            this._systemType = "OEM_AB";
        }

        public Oem2GenericIF(bool isInternalUse)
            : base(isInternalUse, "OEM_AB")
        {
        }
    }

    /// <summary>
    /// ジャスパー用のCBM GenericIF
    /// </summary>
    public class JasperGenericIF : GenericIF
    {
        public JasperGenericIF()
            : base()
        {
            this._systemType = "JASPER";
        }

        public JasperGenericIF(bool isInternalUse)
            : base(isInternalUse, "JASPER")
        { }
    }
}
