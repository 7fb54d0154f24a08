/*
 * Supplies a fixed table of 6000 sample values for simulated traces. The static constructor fills
 * it once from a text file next to the executing assembly. GetData reads the table, wrapping
 * around its length.
 */
using System.IO;
using System.Reflection;

namespace Calvetix.LCDriver.LCBase
{
    internal static class DMDataSource
    {
        #region Constructor
        static DMDataSource()
        {
            _data = new double[NUMBER_OF_POINTS];
            LoadData();
        }
        #endregion Constructor

        #region Public Method
        public static double GetData(int index, int offset)
        {
            // Positions past the table end wrap around; for example, index 2 with offset 5999
            // reads entry 1.
            index = (index + offset) % NUMBER_OF_POINTS;

            return _data[index];
        }

        /// <summary>
        /// Reads one value per line until 6000 values or end of file. Lines that fail to parse
        /// store 0, and a missing or unreadable file leaves the remaining entries at 0.
        /// </summary>
        private static void LoadData()
        {
            try
            {
                using (StreamReader reader = new StreamReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + DEMO_DATA_SOURCE_FILENAME))
                {
                    int pos = 0;
                    while ((reader.EndOfStream == false))
                    {
                        double.TryParse(reader.ReadLine(), out _data[pos++]);
                        if (pos >= NUMBER_OF_POINTS)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion Public Method

        #region Private
        private const string DEMO_DATA_SOURCE_FILENAME = "Calvetix.LCDriver.CBM20A.Demo";
        private const int NUMBER_OF_POINTS = 6000;

        private static double[] _data;
        #endregion Private
    }
}
