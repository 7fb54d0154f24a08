/*
 * Turns an IUCInjectionInfo into log text with one segment per injector. Each segment gives the
 * injector index and type ID, then the sample, vial, volume, specified flag and mismatch setting
 * of the current and next injection. GetMessage builds the text and can be called on its own, as
 * the sequence message does for each entry. WriteLog first checks that Info is enabled and that
 * the info and its injector list exist. It then writes the standalone form through a control
 * logger at Info.
 */
namespace Calvetix.GCDriver.GCLogging
{

    // .NETの名前空間
    using System;
    using System.Text;
    using System.Linq;
    // Calvetix.UniversalControl名前空間
    using NLog;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.UniversalControl.DataInterfaces;
    public class UCInjectionInfoMsg
    {
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Info;

        private GCMessageLogger _logger;

        private IUCInjectionInfo _injectionInfo;

        public UCInjectionInfoMsg(IUCInjectionInfo injectionInfo, string logSettingsFile)
        {
            _injectionInfo = injectionInfo;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        /// <summary>
        ///サブアイテム（シーケンス内）のメッセージを作る 
        /// </summary>
        /// <param name="isSubMessage"></param>
        /// <returns></returns>
        public string GetMessage(bool isSubMessage)
        {
            // StringBuilder のインスタンスを作る
            StringBuilder msg = new StringBuilder();

            // For the first injector, the sub-message form reads Injection#0:<type ID>, and the
            // standalone form reads [Injection#0(<type ID>)].
            string strHead = isSubMessage ? "Injection#{0}:{1}," : "[Injection#{0}({1})]";
            // インジェクターごとに繰り返し
            for (int i = 0; i < _injectionInfo.Injectors.Count(); i++)
            {
                // Count() is re-run on every pass, and a null Injectors list throws here; only
                // WriteLog checks for that before calling.
                IUCInjectorType injectorOne = _injectionInfo.Injectors[i];
                string strInjectionInfo = string.Format(strHead, i.ToString(), injectorOne.InjectorTypeID);

                // インジェクター情報
                string strInjection;
                // A null Injection or NextInjection yields an empty part, which is later left out
                // together with its separator.
                if (injectorOne.Injection != null)
                {
                    strInjection = string.Format("Sample:{0}, Vial:{1}, Volume:{2}, Specified:{3}, OnMismatch:{4}", injectorOne.Injection.SampleID,
                                          injectorOne.Injection.InjectionVial, injectorOne.Injection.InjectionVolume,
                                          injectorOne.Injection.VolumeSpecified.ToString(), injectorOne.Injection.OnSampleIDMismatch);
                }
                else
                {
                    strInjection = string.Empty;
                }

                // 次回インジェクター情報
                string strNextInjection;
                if (injectorOne.NextInjection != null)
                {
                    strNextInjection = string.Format("NextSample:{0}, NextVial:{1}, NextVolume:{2}, NextSpecified:{3}, NextOnMismatch:{4}", injectorOne.NextInjection.SampleID,
                                      injectorOne.NextInjection.InjectionVial, injectorOne.NextInjection.InjectionVolume,
                                      injectorOne.NextInjection.VolumeSpecified.ToString(), injectorOne.NextInjection.OnSampleIDMismatch);
                }
                else
                {
                    strNextInjection = string.Empty;
                }

                // 文字列を結合してサブアイテム文字列の位置に追記
                msg.Append(strInjectionInfo);

                // The current injection is joined with a space and the next one with ", ", so a
                // segment with both reads head, space, Sample:..., then , NextSample:....
                if (!string.IsNullOrEmpty(strInjection))
                {
                    msg.Append(" ");
                    msg.Append(strInjection);
                }

                if (!string.IsNullOrEmpty(strNextInjection))
                {
                    msg.Append(", ");
                    msg.Append(strNextInjection);
                }

                // 最後のループでなければ , を代入
                if (i < _injectionInfo.Injectors.Count() - 1)
                {
                    // Segments are comma-separated with no separator after the last one, and zero
                    // injectors give an empty string.
                    msg.Append(", ");
                }
            }
            return msg.ToString();
        }

        /// <summary>
        /// ログを書く
        /// </summary>
        public void WriteLog()
        {
            // These early returns and null checks sit outside the try, so only failures while
            // building or writing the text reach the Warn handler.
            if (!_logger.CanLog(WRITE_LEVEL))
            {
                return;
            }

            // _injectionInfo が null か調べる
            if (_injectionInfo == null)
            {
                // The null notes are written at Info, the same level as the normal message.
                _logger.LogMessage(WRITE_LEVEL, "InjectionInfo was null.");
                return;
            }
            // Injectors が null か調べる
            if (_injectionInfo.Injectors == null)
            {
                _logger.LogMessage(WRITE_LEVEL, "No injectors.");
                return;
            }
           
            try
            {
                string strText = this.GetMessage(false);
              
                // ログを記録
                this._logger.LogMessage(WRITE_LEVEL, strText);
            }
            catch (System.Exception e)
            {
                // ログ記録エラーの場合
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}
