/*
 * Collects a SequenceProcessInfo, keyed by module ID and device order, for each configured UC
 * config interface that supports sequence process modes. Only the processing mode sets the two
 * flags: next-sample overlap sets the data-proactive flag and full-sequence download sets the
 * external flag, so at most one of them is true. The acquisition mode and open-chromatogram
 * outputs are read but not used. GetList returns a copy, so callers can't change the stored list.
 */
using System;
using System.Collections.Generic;
using Chm=Calvetix.ChromeleonGCDriver;
using Calvetix.UniversalControl.ProcessInterfaces;
using UCIF=Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  /// <summary>
  /// シーケンス分析処理を各UCから取得しておくリスト
  /// </summary>
  class SequenceProcessInfoList
  {
    private List<SequenceProcessInfo> _infoList = new List<SequenceProcessInfo>();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SequenceProcessInfoList(List<ConfiguredUCIF<UCIF.IUCConfigIFBase>> configuredConfigIfs)
    {
      //分析処理モードの取得
      foreach (ConfiguredUCIF<UCIF.IUCConfigIFBase> one in configuredConfigIfs)
      {
        // An interface without sequence process mode support adds no entry, so the list can be
        // shorter than configuredConfigIfs.
        var sequenceProcess = one.UCIF as UCIF.IUCConfigIFSequenceProcessModes;
        if (sequenceProcess == null)//IUCConfigIFSequenceProcessModesを持たないUCはnull
        {
          continue;
        }

        //解析モードの情報
        UCIF.ESequenceProcessModes processMode;
        UCIF.ESequenceProcessModes acqMode;
        Boolean openChromatogram;
        sequenceProcess.GetSequenceProcessingMode(out processMode,
          out acqMode, out openChromatogram);
        //全測定処理OnかAll Save時にDataProcessing処理
        var isDataProactive = processMode == UCIF.ESequenceProcessModes.eNextSampleOverlap;
        //全データ測定Onで単独時にExternalProcessing処理
        var isExternal = processMode == UCIF.ESequenceProcessModes.eFullSequenceDownload;
        //Json表示用リストのキー
        var ucID = new UCIFUniqueID(one.ModuleID, one.DeviceOrder);
        //リストに登録
        this._infoList.Add(new SequenceProcessInfo(ucID, isDataProactive, isExternal));
      }
    }

    /// <summary>
    /// SequenceProcessInfoリストを返す
    /// </summary>
    /// <returns>リスト</returns>
    public List<SequenceProcessInfo> GetList()
    {
      var listRet = new List<SequenceProcessInfo>();
      listRet.AddRange(this._infoList);
      return listRet;
    }
  }
}
