/*
 * Displays an AOC unit's status on one row: the constructor binds the vial-number indicator to the
 * vial number's status ID, then passes it and the shared status data to the base class.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    /// <summary>
    /// GC2030 AOC機能のステータスを一行で表示するUIコントロールクラス
    /// </summary>
    public partial class S_AOCSimpleStatusUI : AOCStatusUIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refStatusData">UI表示に表示する状態値を含むステータスデータ</param>
        /// <param name="aocStatusData">Aocステータスのデータ</param>
        /// <param name="deviceName">UIに表示する装置名</param>
        public S_AOCSimpleStatusUI(GCZStatusData refStatusData, AOCStatus aocStatusData, string deviceName)
            : base(refStatusData, deviceName)
        {
            // Must run first, because it creates _indicateVialNo, which is null until then.
            InitializeComponent();

            this._indicateVialNo.ID_Monitor = aocStatusData.VialNo.GetID();

            base.SetupParamUI(refStatusData, this._indicateVialNo);
        }
    }
}
