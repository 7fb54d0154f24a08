/*
 * Pairs an auto-configuration ID with its result XML, one pair per detected device in
 * AutoConfigResultRoot.ResultElements.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// AutoConfigの結果を管理するクラスです
    /// </summary>
    public class AutoConfigResultElement
    {
        //オートコンフィグを実行するクラスのID
        public string AutoConfigID { get; set; }

        /// <summary>
        /// Passed to the package's config interface by AutoConfigResultRoot.Create.
        /// </summary>
        public String ResultXML { get; set; }

        public AutoConfigResultElement()
        { }

        public AutoConfigResultElement(String autoConfigID, String resultXML)
        {
            this.AutoConfigID = autoConfigID;
            this.ResultXML = resultXML;
        }
    }
}
