/*
 * Six screen subclasses: a status, config and method screen for each of the "OEM_AB" and "JASPER"
 * system types. Each one only passes its type string to the matching base-screen constructor and
 * adds nothing else.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 他社(OEM2)用のCBMステータス画面
    /// </summary>
    public class Oem2StatusUI : StatusUI
    {
        /// <summary>
        /// Passing the type through the base constructor gives the base screen this value during
        /// its own construction.
        /// </summary>
        public Oem2StatusUI()
            : base("OEM_AB")
        {
        }
    }
    /// <summary>
    /// ジャスパー用のCBMステータス画面
    /// </summary>
    public class JasperStatusUI : StatusUI
    {
        public JasperStatusUI()
            : base("JASPER")
        {
        }
    }

    /// <summary>
    /// 他社(OEM2)用のCBMコンフィグ/オートセットアップ画面
    /// </summary>
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI()
            : base("OEM_AB")
        {
        }
    }
    /// <summary>
    /// ジャスパー用のCBMコンフィグ/オートセットアップ画面
    /// </summary>
    public class JasperConfigUI : ConfigUI
    {
        public JasperConfigUI()
            : base("JASPER")
        {
        }
    }

    /// <summary>
    /// 他社(OEM2)用のCBMメソッド画面
    /// </summary>
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI()
            : base("OEM_AB")
        {
        }
    }

    /// <summary>
    /// ジャスパー用のCBMメソッド画面
    /// </summary>
    public class JasperMethodUI : MethodUI
    {
        public JasperMethodUI()
            : base("JASPER")
        {
        }
    }
}
