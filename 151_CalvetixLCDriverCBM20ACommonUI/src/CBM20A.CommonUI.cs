/*
 * Declares the contracts that valve popup controls and time-program command checks implement, plus
 * enums for status indicator states, system check results and option states; it holds no logic of
 * its own.
 */
using System.Windows;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// A popup that works on the solenoid valve takes its state as a mode string through UpdateUI
    /// and gives it back as a string through GetData.
    /// </summary>
    public interface ISolenoidValvePopupControlContainer
    {
        /// <summary>
        /// 切替バルブ
        /// <para>三方コック,切替バルブ</para>
        /// </summary>
        Calvetix.LCDriver.CommonData.EnumSolenoidValveModel ValveType
        {
            get;
            set;
        }

        /// <summary>
        /// ポップアップコンロールの情報を更新する
        /// </summary>
        /// <param name="solenoidValveMode"></param>
        bool UpdateUI(string solenoidValveMode);

        string GetData();
    }

    /// <summary>
    /// 時間プログラムの情報
    /// </summary>
    public interface ITimeProgramCommandInformation
    {
        //一つ一つ目目の入力チェックをする
        //Model代入前のValidateと異なり、エラー時有無を最終的な判断のみに使う。入力チェックへの表示機能は無し
        bool ValidateValue(object command, object value, out string message);

        /// <summary>
        /// Both checks return their outcome as a bool and pass a message back through the out
        /// parameter.
        /// </summary>
        bool ValidateCommand(object command, out string message);

    }

    /// <summary>
    /// Unlike the solenoid popup, this popup exchanges the valve setting as an integer position.
    /// </summary>
    public interface IValvePopupControlContainer
    {
        /// <summary>
        /// バルブタイプを指定する<c>VALVE L</c>を許可する場合は<c>True</c>にする
        /// </summary>
        bool IsValveL { get; set; }

        void UpdateUI(int position);
        int GetData();
    }

}


namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData 
{
    /// <summary>
    /// Unknown is zero, so an uninitialized field of this enum reads as Unknown.
    /// </summary>
    public enum EnumStatusIndicatorStatus
    {
        Unknown = 0,
        Processing = 1,
        Running = 2,
        Ready = 3,
        Disconnect = 4,
        Error = 5,
    }

    public enum EnumSystemCheckResult
    {
        Unknown = 0,
        Pass = 1,
        Fail = 2,
    }
    public enum EnumCurrentOptionStatus
    {
         Unkonwn = 0,
        Default = 1,
        Complete = 2,
        Custom = 3,

    }

}
