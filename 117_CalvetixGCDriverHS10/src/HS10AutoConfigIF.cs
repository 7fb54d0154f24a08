/*
 * Connects once to an HS-10 unit from an auto-config XML, keeps a snapshot of its configuration,
 * and answers later queries from that snapshot instead of the device. SetAutoConfigInfo has to run
 * first: it sets the flags that GetDeviceInformation, GetID and GetName check, and it fills the
 * data that GetDeviceInformation and GetSerialNo return. Reads of persistent data are passed
 * through to whatever handler is subscribed to driverRequest. The same file holds a report factory
 * that hands HS10ConfigData to the default report builder, and a title format that returns one
 * fixed resource string for any input.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericReport;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS-10 自動設定インターフェースです。
    /// </summary>
    public class HS10AutoConfigIF : IUCAutoConfigControlIF, IUCAutoConfigControlIFBaseEvents, IExtensionAutoConfigHSS
    {
        #region Constants
        
        /// <summary>
        /// シリアル番号
        /// </summary>
        private readonly string DEMOMODE_SERIALNO = "DemoMode";

        #endregion

        #region Fields

        /// <summary>
        /// 更新するHoldingStatus
        /// </summary>
        private HS10ConfigData _createdConfigData = new HS10ConfigData();

        /// <summary>
        /// 自動設定を行ったかどうか
        /// </summary>
        private bool _isSetAutoConfig = false;

        /// <summary>
        /// 装置から有効なデータを取得できたかどうか
        /// </summary>
        private bool _hasValidData = false;

        /// <summary>
        /// Receives the exception when connecting to the device or taking the snapshot in
        /// SetAutoConfigInfo fails.
        /// </summary>
        private HS10Logger _logger = new HS10Logger();
        #endregion

        #region IUCAutoConfigControlIF のメンバ

        /// <summary>
        /// HS10装置の自動設定参照リソースの取得を行います
        /// </summary>
        /// <param name="deviceID">自動設定対象装置のIDのリスト</param>
        /// <param name="autoConfigSettings">現在の自動設定リスト</param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // Only SetAutoConfigInfo sets this flag. It stays false before the first call, and
            // after any call whose Connect returned false or threw, so callers then get the abort
            // exception instead of the snapshot.
            if (!_hasValidData)
            {
                throw new UCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    ErrorMessage.FailedToConnect);
            }

            // Each array holds exactly one element, and index 0 of the two belongs together: the
            // HS10 ID paired with the XML of the held configuration.
            deviceID = new string[] { EDllID.HS10.ToString() };
            autoConfigSettings = new string[] { this._createdConfigData.GetXmlValue() };
        }

        /// <summary>
        /// HS10装置にドライバ固有の設定情報を設定する
        /// </summary>
        /// <param name="xmlAutoConfigInfo">装置の自動設定情報</param>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            // This is set before any device work, so GetID and GetName report HS10 even if the
            // connection below fails.
            this._isSetAutoConfig = true;
            HS10AutoConfigInfo info = new HS10AutoConfigInfo();
            info.UpdateByXML(xmlAutoConfigInfo);

            IHS10Ctrl monitor = new HS10Ctrl();
            bool hasValidData = false;

            try
            {
                // The result of Connect becomes the validity flag. The snapshot below is still
                // taken when Connect returns false, but GetDeviceInformation then refuses to hand
                // it out.
                hasValidData = monitor.Connect(info.SerialNo.GetStringValue(), info.DemomodeConfig.CreateDataToSend());

                // createしたHoldingStatusを保持します
                this._createdConfigData = new HS10ConfigData();
                // A new object is assigned before it is filled. An exception inside
                // UpdateByHS10Ctrl therefore leaves an unfilled object in place, while an
                // exception from Connect leaves the previous snapshot untouched.
                this._createdConfigData.UpdateByHS10Ctrl(monitor);
                if (info.DemomodeConfig.IsDemoMode.GetBoolValue())
                {
                    // In demo mode, the serial number read from the controller is replaced with
                    // the fixed DEMOMODE_SERIALNO text, and GetSerialNo then returns that text.
                    this._createdConfigData.SerialNo.UpdateByStringValue(this.DEMOMODE_SERIALNO);
                }
            }
            catch (Exception ex)
            {
                hasValidData = false;
                this._logger.LogException(ELogLevel.Error, "Failed to AutoConfig", ex);
            }

            this._hasValidData = hasValidData;

            // This runs on both the success path and the caught-exception path, so the controller
            // is disconnected, and disposed when it is disposable, before the method returns.
            monitor.Disconnect();
            if (monitor is IDisposable)
            {
                ((IDisposable)monitor).Dispose();
            }
        }

        /// <summary>
        /// AutoConfigで設置した永続データを読み出します。
        /// GC本体が切断された場合など、HS10と通信できない場合に表示するために使用されます。
        /// </summary>
        /// <param name="identifers">読み出すデータのID</param>
        /// <param name="driverRequestList">読み出し結果</param>
        public void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber, the call does nothing and driverRequestList keeps whatever the
            // caller passed in.
            if (this.driverRequest != null)
            {
                this.driverRequest(identifers, ref driverRequestList);
            }
        }

        /// <summary>
        /// 永続データを読み出すハンドラのメソッドです。
        /// </summary>
        public event DriverRequestEventHandler driverRequest;

        #endregion

        #region IExtensionAutoConfigHSS メンバ

        /// <summary>
        /// 装置の輸送経路を取得する
        /// </summary>
        /// <returns>輸送経路</returns>
        public EExtHSSTransferLineType GetTransferLine()
        {
            // These answers are constants and do not depend on the configuration read in
            // SetAutoConfigInfo, unlike GetSerialNo.
            return EExtHSSTransferLineType.Normal;
        }

        public bool EnableNeedleCheck()
        {
            return true;
        }

        public double GetNeedleCheckPressure()
        {
            return 0.0;
        }

        /// <summary>
        /// 装置のシリアル番号を取得する
        /// </summary>
        /// <returns>シリアル番号</returns>
        public string GetSerialNo()
        {
            // Reads from the held snapshot, so before SetAutoConfigInfo has run it returns the
            // serial number of the default HS10ConfigData created with the field.
            return this._createdConfigData.SerialNo.GetStringValue();
        }

        #endregion

        #region IUCAutoConfigControlIFBase メンバ

        /// <summary>
        /// DLLIDを返します。
        /// 
        /// 未設定の場合は別のIDを返します。
        /// </summary>
        public EDllID GetID()
        {
            // Until SetAutoConfigInfo has been called once, the instance identifies itself as
            // Other rather than HS10. GetName applies the same rule to the enum names.
            if (!this._isSetAutoConfig)
            {
                return EDllID.Other;
            }
            return EDllID.HS10;
        }

        public string GetName()
        {
            if (!this._isSetAutoConfig)
            {
                return EDllID.Other.ToString();
            }
            return EDllID.HS10.ToString();
        }
        #endregion
    }

    /// <summary>
    /// レポート作成用ファクトリです。
    /// <see cref="HS10ConfigData" />から<see cref="ReportData" />の組み立て方を指定します。
    /// </summary>
    /// <seealso cref="ReportData" />
    /// <seealso cref="HS10ConfigData" />
    public class HS10ConfigReportFactoryEMPFull : IReportDataFactory<HS10ConfigData>
    {
        /// <summary>
        /// 親要素からReportDataを作成する
        /// </summary>
        /// <param name="rootData">ドライバ情報を持っているデータ。
        /// 通常は装置の<see cref="IConfig"/>を実装したクラスのインスタンスになります。</param>
        /// <returns>レポートデータ</returns>
        public ReportData Create(HS10ConfigData rootData)
        {
            // Delegates entirely to the default factory, building a new one on each call.
            DefaultReportDataFactory<HS10ConfigData> factory = new DefaultReportDataFactory<HS10ConfigData>();
            return factory.Create(rootData);
        }
    }

    /// <summary>
    /// 帳票タイトル文字列作成用ファクトリの何もしないバージョンです。
    /// </summary>
    /// <seealso cref="IReportFormat"/>
    class SectionTitleFormatNull : IReportFormat
    {
        public string GetReportLine(List<ReportStringValue> elementCollection)
        {
            // Ignores the element collection and returns the same resource string on every call.
            return ReportResource.Title_NotUsing;
        }
    }
}
