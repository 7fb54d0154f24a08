/*
 * Defines the commands that start a GC-Z system check, in a normal and a silent variant that
 * differ in ID, display name and the IsSilent answer. Each command holds a SystemCheckArgData
 * whose bool items select which checks run, a controller object and start parameters; Execute
 * first downloads the start parameters to the controller and then starts the check with a
 * SystemCheckSettings built from those items. Argument changes, whether from command XML, a new
 * value or shared resources, return a new command carrying the same device, controller and start
 * parameters. A command built without a controller reports not-configured instead of running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.GCDriver.Unit;
using System.Globalization;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX.SystemCheck;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// システムチェック実行コマンドクラスです
    /// </summary>
    public class SystemCheckPerformCommand : ICommandWithStructArg<SystemCheckArgData>, ISystemCheckPerformCommand
    {
        /// <summary>
        /// コマンドフォーマット
        /// </summary>
        ICommandXMLFormatArg _format = new GCZCommandXMLFormat(CATEGORY);

        /// <summary>
        /// コマンドID
        /// </summary>
        private string _id = string.Empty;

        /// <summary>
        /// デバイスID
        /// </summary>
        private string _deviceID = string.Empty;

        /// <summary>
        /// 開始時チェック項目設定
        /// </summary>
        private SystemCheckArgData _argumentData = new SystemCheckArgData(SYTEMCHECK_PERFORM_ID);        

        /// <summary>
        /// 開始時チェック項目設定
        /// </summary>
        public SystemCheckArgData ArgumentData
        {
            // Returns the held argument object itself, not a copy; GetArgClone gives a separate
            // one.
            get { return _argumentData; }
        }

        /// <summary>
        /// GC-Zコントロールオブジェクト
        /// </summary>
        private CBMObjZ _gczCtrl;

        /// <summary>
        /// GC-Zコントロールオブジェクト
        /// </summary>
        protected CBMObjZ GCZCtrl
        {
            // Null when the instance was built with the deviceID-only constructor, which makes
            // Execute return a not-configured result.
            get { return _gczCtrl; }
        }

        /// <summary>
        /// システムチェック開始時パラメーター
        /// </summary>
        private StartSystemCheckArg _startArg = new StartSystemCheckArg();

        /// <summary>
        /// システムチェック開始時パラメーター
        /// </summary>
        protected StartSystemCheckArg StartArg
        {
            // Subclasses read this to pass the same start parameters into the commands they
            // create.
            get { return _startArg; }
        }

        /// <summary>
        /// コマンドID
        /// </summary>
        public static readonly string SYTEMCHECK_PERFORM_ID = "SystemCheck_Perform";

        /// <summary>
        /// カテゴリ
        /// </summary>
        public static readonly string CATEGORY = "Standard";

        /// <summary>
        /// コンストラクタ引数なしでインスタンスを生成します。
        /// このインスタンスでは<see cref="Execute"/>を呼んでもコマンドは実行されません。
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        public SystemCheckPerformCommand(string deviceID)
        {
            // ID設定
            _id = SYTEMCHECK_PERFORM_ID;
            // The controller stays null and the start parameters keep their default object, so
            // this instance can describe and convert arguments but not run.
            _deviceID = deviceID;
        }

        /// <summary>
        /// GC-Zコントロールオブジェクト指定でインスタンスを生成します。
        /// </summary>
        /// <param name="gczCtrl">GC-Zコントロールオブジェクト</param>
        /// <param name="startArg">システムチェック開始時パラメーター</param>
        /// <param name="deviceID">デバイスID</param>
        public SystemCheckPerformCommand(string deviceID, CBMObjZ gczCtrl, StartSystemCheckArg startArg)
        {
            _gczCtrl = gczCtrl;
            // ID設定
            _id = SYTEMCHECK_PERFORM_ID;
            _deviceID = deviceID;
            // The caller's start parameters replace the default object; these are what Execute
            // downloads to the controller.
            _startArg = startArg;
        }

        /// <summary>
        /// コマンドIDを指定してインスタンスを生成します。<see cref="IsSilent"/>をオーバーライドすることで継承クラスでも<see cref="GetDisplayName"/>で名称が変わるだけになります
        /// </summary>
        /// <param name="id">コマンドID</param>
        /// <param name="deviceID">デバイスID</param>
        protected SystemCheckPerformCommand(string id, string deviceID, SystemCheckArgData argumentData, CBMObjZ gczCtrl, StartSystemCheckArg startArg)
        {
            // ID設定
            _id = id;
            // The ID is taken from the caller here, which is how the silent subclass keeps its own
            // ID; arguments, controller and start parameters are stored as given, null included.
            _deviceID = deviceID;
            _argumentData = argumentData;
            _gczCtrl = gczCtrl;
            _startArg = startArg;
        }

        /// <summary>
        /// コマンドIDを取得します
        /// </summary>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// デバイスIDを取得します
        /// </summary>
        public string GetDeviceID()
        {
            return _deviceID;
        }

        /// <summary>
        /// 表示名を取得
        /// </summary>
        public string GetDisplayName()
        {
            // IsSilent is virtual, so a subclass switches the localized name by overriding it
            // alone.
            if (!IsSilent())
            {
                return DirectControlResource.System_SystemCheckPerform;
            }
            return DirectControlResource.System_SystemCheckPerformSilent;
        }

        /// <summary>
        /// 不変カルチャ限定で表示名を取得
        /// </summary>
        public string GetDisplayNameInvariant()
        {
            // Reads the same resource keys as GetDisplayName but through the invariant culture,
            // giving a culture-independent name whatever the current UI culture is.
            InvariantCultureStringGetter resouce = new InvariantCultureStringGetter(DirectControlResource.ResourceManager);
            if (!IsSilent())
            {
                return resouce.Get(() => DirectControlResource.System_SystemCheckPerform);
            }
            return resouce.Get(() => DirectControlResource.System_SystemCheckPerformSilent);
        }

        /// <summary>
        /// コマンドのXML文字列を作成します。
        /// </summary>
        public string CreateXML()
        {
            // Only an argument value that can write itself as an XElement can be serialized;
            // otherwise an empty string is returned rather than an envelope.
            var arg = _argumentData.GetValue() as Calvetix.GCKeyValueMetaData.IValueXelementCreator;
            if (arg == null)
            {
                return string.Empty;
            }
            else
            {
                // The envelope carries category Standard and the ID reported by the argument
                // value.
                return _format.CreateXML(arg);
            }
        }

        /// <summary>
        /// 登録できる引数ならcreatedCommandに新しくコマンドを作ります
        /// arg : 新しい引数
        /// createdCommand : 引数を設定したら作れる新しいコマンド
        /// returnValue : 引数が変わっていたらtrue
        /// </summary>
        public virtual bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // A null result covers a non-serializable current argument, an envelope without the
            // expected elements and a value that fails conversion; malformed XML throws from the
            // parser instead.
            var arg = this.CreateNewValue(commandXML);
            if (arg == null)
            {
                // On failure a copy with the unchanged argument and this instance's ID is still
                // handed out, together with false.
                createdCommand = new SystemCheckPerformCommand(_id, this._deviceID, _argumentData, _gczCtrl, _startArg);
                return false;
            }
            else
            {
                // Goes through the virtual CreateChangedByArg, so an override there decides the
                // created type.
                createdCommand = CreateChangedByArg(arg);
                return true;
            }
        }

        /// <summary>
        /// コマンドの引数を文字列で設定し新しい値を返す
        /// </summary>
        public Calvetix.GCKeyValueMetaData.IValueAbstruct CreateNewValue(string commandXML)
        {
            var arg = _argumentData.GetValue() as Calvetix.GCKeyValueMetaData.IValueXelementCreator;
            if (arg == null)
            {
                return null;
            }

            // Parsing uses the current argument as the template: its ID names the element to read
            // and its TryCreateChanged does the conversion.
            return _format.GetValue(arg, commandXML);
        }

        /// <summary>
        /// 値が変化したマシンステータス項目から新しくマシンステータスを作る
        /// </summary>
        public virtual ICommandWithArg CreateChangedByArg(Calvetix.GCKeyValueMetaData.IValueAbstruct value)
        {
            // Only struct-shaped values can update the argument; anything else, null included,
            // gives a copy with the current argument.
            Calvetix.GCKeyValueMetaData.IValueStruct arg = value as Calvetix.GCKeyValueMetaData.IValueStruct;
            if (arg == null)
            {
                // Both branches build with SYTEMCHECK_PERFORM_ID, not the instance's _id, so a
                // subclass that keeps its own ID must override this method, as the silent command
                // does.
                return new SystemCheckPerformCommand(SYTEMCHECK_PERFORM_ID, this._deviceID, _argumentData, _gczCtrl, _startArg);
            }

            // CreateValueChanged supplies the argument data for the new command; the field of this
            // instance is not reassigned here.
            SystemCheckArgData argData = _argumentData.CreateValueChanged(arg);
            return new SystemCheckPerformCommand(SYTEMCHECK_PERFORM_ID, this._deviceID, argData, _gczCtrl, _startArg);
        }

        /// <summary>
        /// 引数のデフォルト値を取り出します
        /// </summary>
        public Calvetix.GCKeyValueMetaData.IValueAbstruct GetDefaultArg()
        {
            return _argumentData.GetDefault();
        }


        /// <summary>
        /// コマンドを実行します
        /// </summary>
        public ICommandResult Execute()
        {
            GCZErrorResultFactory resultFactory = new GCZErrorResultFactory();

            // The same state message is built in Execute, GetMessage and GetRejectMessage: the
            // localized text plus the same resource string read with the invariant culture.
            CommandInfo info = CommandInfo.CreateAsState(DirectControlResource.StartSystemCheckMessage, DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", CultureInfo.InvariantCulture));
            // No controller means nothing can run, so the not-configured result is returned before
            // any parameter is sent.
            if (_gczCtrl == null)
            {
                return resultFactory.CreateNotConfiguredResult(this.GetID(), info);
            }
            try
            {
                // 開始時パラメータ設定
                _startArg.Download(_gczCtrl);
                // システムチェック設定
                SystemCheckSettings check = new SystemCheckSettings();
                // The start parameters are downloaded just above, before these settings are built
                // and the check is started, so a failed download ends in the error result without
                // starting the check. Each SystemCheckSettings flag is copied from the matching
                // argument item; some names differ, for example CheckHeatSensor feeds
                // TemperatureSensor and CheckDetAD feeds DetADC.
                check.CheckConsumables = _argumentData.CheckConsumables.GetBoolValue();
                check.CheckGC = _argumentData.CheckGC.GetBoolValue();
                // The consumables sub-items (LCD, fan, septum, insert, CRG, AOC syringe) are sent
                // alongside the CheckConsumables flag; no dependency between them is applied here.
                check.LCDBackLight = _argumentData.CheckConsumablesLCD.GetBoolValue();
                check.Fan = _argumentData.CheckConsumablesFan.GetBoolValue();
                check.Septum = _argumentData.CheckConsumablesSeptum.GetBoolValue();
                check.Insert = _argumentData.CheckConsumablesInsert.GetBoolValue();
                check.CRGCoolant = _argumentData.CheckConsumablesCRG.GetBoolValue();
                check.AOCSyringe = _argumentData.CheckConsumablesAOCSyringe.GetBoolValue();
                check.TemperatureSensor = _argumentData.CheckHeatSensor.GetBoolValue();
                check.DCVoltage = _argumentData.CheckDC.GetBoolValue();
                check.Environment = _argumentData.CheckEnvironment.GetBoolValue();
                check.PrimaryPress = _argumentData.CheckPrimePressure.GetBoolValue();
                check.CPU = _argumentData.CheckCPU.GetBoolValue();
                check.DetROM = _argumentData.CheckDetROM.GetBoolValue();
                check.DetADC = _argumentData.CheckDetAD.GetBoolValue();
                check.DetHighVoltage = _argumentData.CheckDetHighVoltage.GetBoolValue();
                check.DetIgnition = _argumentData.CheckDetIgnite.GetBoolValue();
                check.ECDFrequency = _argumentData.CheckECDCell.GetBoolValue();
                check.FlowControllerROM = _argumentData.CheckFlowROM.GetBoolValue();
                check.FlowControllerADC = _argumentData.CheckFlowAD.GetBoolValue();
                check.FlowControl = _argumentData.CheckFlowControl.GetBoolValue();

                // 実行
                _gczCtrl.StartSystemCheck(check);
            }
            catch
            {
                // Any exception from the download, the item reads or StartSystemCheck becomes an
                // error result, and the exception itself is dropped.
                return resultFactory.CreateErrorOccured(this.GetID(), info);
            }

            // The result is built once StartSystemCheck returns; no outcome of the check itself is
            // read here.
            return new DefaultCommandResult(GetID(), info, true);
        }

        /// <summary>
        /// このコマンドのログメッセージを取得します
        /// </summary>
        public void GetMessage(out string message, out string messageInvariant)
        {
            CommandInfo info = CommandInfo.CreateAsState(DirectControlResource.StartSystemCheckMessage, DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", CultureInfo.InvariantCulture));
            // Both texts come from the same CommandInfo, so the localized and invariant log lines
            // describe the same action.
            message = info.CreateLogMessage();
            messageInvariant = info.CreateInvaliantLogMessage();
        }

        /// <summary>
        /// コマンドが拒否された時のログメッセージを取得します
        /// </summary>
        /// <param name="reason">拒否理由(ローカル)</param>
        /// <param name="reasonInvariant">拒否理由(不変)</param>
        /// <param name="message">クエリリジェクトメッセージ</param>
        /// <param name="messageInvariant">クエリリジェクトメッセージ(不変カルチャ)</param>
        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            CommandInfo info = CommandInfo.CreateAsState(DirectControlResource.StartSystemCheckMessage, DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", CultureInfo.InvariantCulture));
            // The localized reason goes into the localized message and the invariant reason into
            // the invariant one.
            message = info.CreateRejectMessage(reason);
            messageInvariant = info.CreateInvaliantRejectMessage(reasonInvariant);
        }

        /// <summary>
        /// このコマンドの実行結果として結果トレイを表示しない場合はtrueを返します。
        /// デフォルトはfalseです。
        /// </summary>
        public virtual bool IsSilent()
        {
            // The silent subclass overrides this to return true.
            return false;
        }

        /// <summary>
        /// 引数の値をクローンして取得する
        /// </summary>
        public SystemCheckArgData GetArgClone()
        {
            // A new argument object with the same ID is filled with the current value through
            // Update, so the caller gets an object separate from the command's field.
            SystemCheckArgData argClone = new SystemCheckArgData(_argumentData.GetID());
            argClone.Update(_argumentData.GetValue());
            return argClone;
        }

        /// <summary>
        /// 現在値で保存データを作成する
        /// </summary>
        public Calvetix.GCKeyValueMetaData.IIDData CreateCurrentData()
        {
            // The saved data is that clone, not the field object itself.
            return GetArgClone();
        }
    }

    /// <summary>
    /// システムチェックサイレント実行コマンド
    /// </summary>
    public class SystemCheckSilentPerformCommand : SystemCheckPerformCommand, ICommandUseResourceArg
    {
        /// <summary>
        /// コマンドID
        /// </summary>
        public static readonly string SYTEMCHECK_SILENT_PERFORM_ID = "_DoSystemCheck";

        /// <summary>
        /// コンストラクタ引数なしでインスタンスを生成します。
        /// このインスタンスでは<see cref="SystemCheckPerformCommand.Execute"/>を呼んでもコマンドは実行されません。
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        public SystemCheckSilentPerformCommand(string deviceID)
            : base(SYTEMCHECK_SILENT_PERFORM_ID, deviceID, new SystemCheckArgData(SYTEMCHECK_SILENT_PERFORM_ID), null, null)
        {
        }

        /// <summary>
        /// GC-Zコントロールオブジェクト指定でインスタンスを生成します。
        /// </summary>
        /// <param name="gczCtrl">GC-Zコントロールオブジェクト</param>
        /// <param name="startArg">システムチェック開始時パラメーター</param>
        /// <param name="deviceID">デバイスID</param>
        public SystemCheckSilentPerformCommand(string deviceID, CBMObjZ gczCtrl, StartSystemCheckArg startArg)
            : base(SYTEMCHECK_SILENT_PERFORM_ID, deviceID, new SystemCheckArgData(SYTEMCHECK_SILENT_PERFORM_ID), gczCtrl, startArg)
        {
        }

        /// <summary>
        /// コマンドIDを指定してインスタンスを生成します。<see cref="SystemCheckPerformCommand.IsSilent"/>をオーバーライドすることで継承クラスでも<see cref="SystemCheckPerformCommand.GetDisplayName"/>で名称が変わるだけになります
        /// </summary>
        /// <param name="id">コマンドID</param>
        /// <param name="deviceID">デバイスID</param>
        private SystemCheckSilentPerformCommand(string deviceID, SystemCheckArgData argumentData, CBMObjZ gczCtrl, StartSystemCheckArg startArg)
            : base(SYTEMCHECK_SILENT_PERFORM_ID, deviceID, argumentData, gczCtrl, startArg)
        {
        }

        /// <summary>
        /// 指定した値を持つ引数で作成したコマンドを作ります
        /// </summary>
        public override ICommandWithArg CreateChangedByArg(Calvetix.GCKeyValueMetaData.IValueAbstruct value)
        {
            // The override keeps the silent type and ID; a non-struct value gives a silent copy
            // with the current argument.
            Calvetix.GCKeyValueMetaData.IValueStruct arg = value as Calvetix.GCKeyValueMetaData.IValueStruct;
            if (arg == null)
            {
                return new SystemCheckSilentPerformCommand(this.GetDeviceID(), ArgumentData, GCZCtrl, StartArg);
            }
            SystemCheckArgData argData = this.ArgumentData.CreateValueChanged(arg);
            return new SystemCheckSilentPerformCommand(this.GetDeviceID(), argData, GCZCtrl, StartArg);
        }

        /// <summary>
        /// XMLから引数を作ってコマンドを作る
        /// </summary>
        public override bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // Unlike the base version this does not go through CreateChangedByArg; it applies the
            // parsed struct directly to the argument data, returning false and an unchanged silent
            // copy when parsing yields nothing.
            Calvetix.GCKeyValueMetaData.IValueStruct value = this.CreateNewValue(commandXML) as Calvetix.GCKeyValueMetaData.IValueStruct;
            if (value == null)
            {
                createdCommand = new SystemCheckSilentPerformCommand(this.GetDeviceID(), ArgumentData, GCZCtrl, StartArg);
                return false;
            }
            else
            {
                createdCommand = new SystemCheckSilentPerformCommand(this.GetDeviceID(), ArgumentData.CreateValueChanged(value), GCZCtrl, StartArg);
                return true;
            }
        }

        /// <summary>
        /// 使用するリソースのIDを取得する
        /// </summary>
        public string GetResourceIdentifer()
        {
            return SystemCheckResourceData.ID;
        }

        /// <summary>
        /// リソースを使用してコマンドを作る
        /// </summary>
        public ICommandUseResourceArg CreateChangedByResources(UniversalControl.ResourceInterfaces.IUCResources resources)
        {
            // Resources can only fill a struct argument; otherwise an unchanged silent copy is
            // returned.
            Calvetix.GCKeyValueMetaData.IValueStruct arg = this.ArgumentData.GetValue() as Calvetix.GCKeyValueMetaData.IValueStruct;
            if (arg == null)
            {
                return new SystemCheckSilentPerformCommand(this.GetDeviceID(), ArgumentData, GCZCtrl, StartArg);
            }

            List<Calvetix.GCKeyValueMetaData.IValueAbstruct> values = new List<Calvetix.GCKeyValueMetaData.IValueAbstruct>();
            // One value is looked up per argument item, keyed by that item's ID, in the order the
            // argument data enumerates them; items without an OK resource contribute null entries.
            foreach (Calvetix.GCKeyValueMetaData.IIDData data in ArgumentData)
            {
                Calvetix.GCKeyValueMetaData.IValueAbstruct value = GetValue(resources, data.GetValue());
                values.Add(value);
            }

            // The array is handed to the struct's CreateChanged in item order; a null answer
            // leaves the argument as it was.
            Calvetix.GCKeyValueMetaData.IValueStruct newValue = arg.CreateChanged(values.ToArray());
            if (newValue == null)
            {
                return new SystemCheckSilentPerformCommand(this.GetDeviceID(), ArgumentData, GCZCtrl, StartArg);
            }
            SystemCheckArgData cArgData = this.ArgumentData.CreateValueChanged(newValue);

            return new SystemCheckSilentPerformCommand(this.GetDeviceID(), cArgData, GCZCtrl, StartArg);
        }

        /// <summary>
        /// デフォルト値を元にリソースからそれとキーが一致しているものを取り出して値を追加したものに変える
        /// </summary>
        private Calvetix.GCKeyValueMetaData.IValueAbstruct GetValue(UniversalControl.ResourceInterfaces.IUCResources resources, Calvetix.GCKeyValueMetaData.IValueAbstruct defaultValue)
        {
            Calvetix.GCUCKeyValue.DefaultValueConverter converter = new Calvetix.GCUCKeyValue.DefaultValueConverter();
            UniversalControl.KeyValueInterfaces.IUCKeyValue data;
            // The resource property is looked up by the default value's ID and, when found,
            // converted with the default value as the template.
            var result = resources.GetResourceProperty(defaultValue.GetID(), out data);
            if (result.ResourceResult != UniversalControl.ResourceInterfaces.EResourceResult.OK)
            {
                // Any result other than OK, including errors, is treated the same as a
                // missing value.
                return null;
            }
            return converter.ToValue(defaultValue, data);
        }

        /// <summary>
        /// このコマンドの実行結果として結果ウィンドウを表示しない場合はtrueを返します。
        /// </summary>
        public override bool IsSilent()
        {
            // Changes only the display name and the IsSilent answer; Execute is the base version,
            // so the check runs the same way.
            return true;
        }
    }
}
