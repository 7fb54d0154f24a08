using System;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// ドライバ情報。
    /// </summary>
    /// <remarks>
    /// XMLの情報は
    /// &lt;Driver timebase="0" name="No.1">
    ///     &lt;timebaseName0>16ch 0&lt;/timebaseName0>
    /// などとなっている。
    /// </remarks>
    public class DriverInfo
    {
        /// <summary>
        /// 最大タイムベース数(CSVのビット数)。
        /// </summary>
        private const int MaxTimebaseCount = 16;

        /// <summary>
        /// タイムベース数。
        /// </summary>
        private int _number;

        /// <summary>
        /// コンフィグ済みのタイムベース。
        /// </summary>
        private int _configured;

        /// <summary>
        /// タイムベースの名前のリスト。
        /// </summary>
        private string[] _names;

        /// <summary>
        /// 選択されたタイムベースの名前。
        /// </summary>
        private string _timebaseName;

        /// <summary>
        /// タイムベースの名前リスト。
        /// </summary>
        public string[] TimebaseNames
        {
            get { return _names; }
        }

        /// <summary>
        /// 選択されたタイムベースの名前。
        /// </summary>
        public string TimebaseName
        {
            get { return _timebaseName; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="configuration">XML文字列。</param>
        public DriverInfo( string configuration )
        {
            // 初期化。
            _timebaseName = null;

            // XML文字列よりXLinqを初期化。
            XElement root = XElement.Parse( configuration );
            // Only the first Driver child is read; if it is missing, driverElement is null and the
            // next line throws NullReferenceException.
            XElement driverElement = root.Element("Driver");

            // 値取得。
            _number = Int32.Parse( driverElement.Attribute( "timebase" ).Value );
            
            // When configured is absent, _configured stays 0.
            XAttribute attrConfigured = driverElement.Attribute("configured");
            if (attrConfigured != null)
            {
                _configured = Int32.Parse(attrConfigured.Value);
            }

            // タイムベース名の取得。
            _names = new string[ MaxTimebaseCount ];

            // All sixteen timebaseNameN names must be present as child elements or attributes;
            // a missing one throws.
            for ( int i = 0 ; i < MaxTimebaseCount ; i++ )
            {
                // Bit i of the timebase attribute selects name i, e.g. timebase="6" (binary 110)
                // sets bits 1 and 2.
                int mask = 1 << i;

                // タイムベース名取得。
                string tag = "timebaseName" + i.ToString();
                XElement nameElement = driverElement.Element( tag );
                string name = ( nameElement != null ) ? nameElement.Value : driverElement.Attribute( tag ).Value;
                _names[ i ] = name;

                // タイムベース名が取得されていなくて、マスクが一致していたら、
                // 選択したタイムベースとみなす。
                if ( (_timebaseName == null) && ((_number & mask) == mask))
                {
                    _timebaseName = name;
                }
            }
        }
    }
}
