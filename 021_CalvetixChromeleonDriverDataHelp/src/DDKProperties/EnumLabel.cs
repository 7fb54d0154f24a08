namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    /// <summary>
    /// このクラスは、Boolを置き換えるEnumTypeのラベル情報を保持します。
    /// </summary>
    public class EnumLabel
    {
        /// <summary>
        /// ラベル名
        /// </summary>
        private string _name;

        /// <summary>
        /// DDK上のその値
        /// </summary>
        private int _ddkValue;

        /// <summary>
        /// CBM上のその値
        /// </summary>
        private string _rcValue;

        /// <summary>
        /// 新規ラベルを初期化します。
        /// </summary>
        private EnumLabel()
        {
        }

        /// <summary>
        /// 列挙タイプのラベルを初期化します。
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <param name="ddkValue">DDK上のその値</param>
        /// <param name="rcValue">CBM上のその値</param>
        public EnumLabel(string name, int ddkValue, string rcValue)
        {
            // The DDK value is an integer, while the CBM value is kept as the raw string from the
            // map file.
            _name = name;
            _ddkValue = ddkValue;
            _rcValue = rcValue;
        }

        /// <summary>
        /// ラベル名
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// DDK上のその値
        /// </summary>
        public int DDKValue
        {
            get
            {
                return _ddkValue;
            }
        }

        /// <summary>
        /// CBM上のその値
        /// </summary>
        public string CBMValue
        {
            get
            {
                return _rcValue;
            }
        }
    }
}
