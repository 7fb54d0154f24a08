using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// AFTSwitchingProgram用インターフェース
    /// </summary>
    public interface IViewModelAFTSwitchingProgram : IViewModelCollection
    {
        /// <summary> 切替リストへ追加し、値の確認を行う(double)</summary>
        /// <param name="startTime">開始時間</param>
        /// <param name="endTime">終了時間</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>エラーの場合はfalse</returns>
        bool AddAndValidateData(double startTime, double endTime, out string errMsg);

        /// <summary> 切替リストへ追加し、値の確認を行う(文字列)</summary>
        /// <param name="startTimeStr">開始時間</param>
        /// <param name="endTimeStr">終了時間</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>エラーの場合はfalse</returns>
        bool AddAndValidateData(string startTimeStr, string endTimeStr, out string errMsg);

        /// <summary>切替リストから編集対象のデータを削除して同様の処理を行う(double)</summary>
        /// <param name="index">編集対象行index</param>
        /// <param name="newStartTime">開始時間</param>
        /// <param name="newEndTime">終了時間</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>エラーの場合はfalse</returns>
        bool EditAndValidateData(int index, double newStartTime, double newEndTime, out string errMsg);

        /// <summary>切替リストから編集対象のデータを削除して同様の処理を行う(文字列)</summary>
        /// <param name="index">編集対象行index</param>
        /// <param name="startTimeStr">開始時間</param>
        /// <param name="endTimeStr">終了時間</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>エラーの場合はfalse</returns>
        bool EditAndValidateData(int index, string startTimeStr, string endTimeStr, out string errMsg);
        
        /// <summary>切替リストから削除対象のデータを削除して同様の処理を行う</summary>
        /// <param name="deleteIndexList">削除対象行index</param>
        void DeleteData(List<int> deleteIndexList);

        /// <summary>切替データリスト</summary>
        List<SwitchData> SwitchDataList { get; }


    }
}
