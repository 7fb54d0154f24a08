/*
 * Holds the driver's data folder, which the static constructor builds once from
 * CommonApplicationData plus Calvetix\CmDriver2.
 */
namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class CMDriverSetting
    {
        static CMDriverSetting()
        {
            var sbuffer = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // Plain string concatenation with a backslash; the folder is not created here.
            sbuffer += @"\Calvetix\CmDriver2";
            _programDataDirectoryPath = sbuffer;
        }

        private static string _programDataDirectoryPath;
        public static string ProgramDataDirectoryPath{ get { return _programDataDirectoryPath; } }
    }
}
