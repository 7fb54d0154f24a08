using System.Resources;

namespace Calvetix.BELRARO.CBM20A.UVD.Report
{
    // Method report sections: <Section>_Name and <Section>_Member (property IDs), read by name.
    internal class ReportSection
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.BELRARO.CBM20A.UVD.Report.ReportSection", typeof(ReportSection).Assembly)); }
        }
    }
}
