/*
 * Collects a user's demo configuration: either a preset DemoModel or, for Custom, per-port
 * injector and detector models plus AFT, OVEN-CRG, SAT and relay options. GetDeviceInformation
 * pushes the preset or the custom settings into a PostAutoConfigData and reads back device IDs and
 * settings strings. Validate merges the requirements of every chosen injector and detector, the
 * AFT and the sampler when HSS is in use, then checks the total. Clone copies the choices but
 * shares the same PostAutoConfigData instance.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// GCHSのAutoConfigViewModelを表します
    /// </summary>
    class GCHSPostAutoConfigViewModel
    {
        /// <summary>
        /// モデル
        /// </summary>
        private DemoModel _model;

        /// <summary>
        /// OVEN-CRGを使用するか
        /// </summary>
        private bool _useOvenCRG;

        /// <summary>
        /// SATを使用するか
        /// </summary>
        private bool _useSAT;

        /// <summary>
        /// オプション外部信号を選択
        /// </summary>
        private OptionRelay _relay;

        /// <summary>
        /// AFTのモデル
        /// </summary>
        private AFTModel _aft;

        /// <summary>
        /// Injのモデル
        /// </summary>
        private Dictionary<InjNo, InjModel> _injs = new Dictionary<InjNo, InjModel>();

        /// <summary>
        /// Detのモデル
        /// </summary>
        private Dictionary<DetNo, DetModel> _dets = new Dictionary<DetNo, DetModel>();

        /// <summary>
        /// PostAutoConfigData
        /// </summary>
        private PostAutoConfigData _autoConfigData;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="autoConfigData">自動構成データ</param>
        public GCHSPostAutoConfigViewModel(PostAutoConfigData autoConfigData)
        {
            // The data object is kept by reference; GetDeviceInformation writes into it and
            // Validate queries it.
            _autoConfigData = autoConfigData;
        }

        /// <summary>
        /// 自分自身のクローンを生成します
        /// </summary>
        /// <returns>クローン</returns>
        public GCHSPostAutoConfigViewModel Clone()
        {
            // Bool and model fields copy by value. The two dictionaries are rebuilt entry by
            // entry, so updates to the clone do not reach this instance, while _autoConfigData
            // stays shared.
            GCHSPostAutoConfigViewModel clone = new GCHSPostAutoConfigViewModel(_autoConfigData) { _model = this._model, _useOvenCRG = this._useOvenCRG, _useSAT = _useSAT, _relay = this._relay, _aft = this._aft };
            foreach (KeyValuePair<InjNo, InjModel> one in this._injs)
            {
                clone._injs.Add(one.Key, one.Value);
            }

            foreach (KeyValuePair<DetNo, DetModel> one in this._dets)
            {
                clone._dets.Add(one.Key, one.Value);
            }

            return clone;
        }

        /// <summary>
        /// 情報を抽出します
        /// </summary>
        /// <param name="deviceID">デバイスIDの情報</param>
        /// <param name="autoConfigSettings">AutoConfigSettingsの情報</param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // Only Custom sends the per-port models and the CRG, relay and SAT options. A preset
            // model sends only the model itself, and the options set here are not passed.
            if (this._model == DemoModel.Custom)
            {
                this._autoConfigData.Setup(this._injs, this._dets, this._aft);
                this._autoConfigData.SetupCRG(this._useOvenCRG);
                this._autoConfigData.SetupRelay(this._relay);
                this._autoConfigData.SetupSAT(this._useSAT);

                this._autoConfigData.GetDeviceInformation(out deviceID, out autoConfigSettings);
            }
            else
            {
                this._autoConfigData.Setup(this._model);
                this._autoConfigData.GetDeviceInformation(out deviceID, out autoConfigSettings);
            }
        }

        /// <summary>
        /// Injのタイプを更新します
        /// </summary>
        /// <param name="portNo">ポート番号</param>
        /// <param name="type">モデル</param>
        public void Update(InjNo portNo, InjModel type)
        {
            // Adds the port on first use and overwrites it afterward, so each port holds one
            // model.
            if (_injs.ContainsKey(portNo))
            {
                _injs[portNo] = type;
            }
            else
            {
                _injs.Add(portNo, type);
            }
        }

        /// <summary>
        /// Detのタイプを更新します
        /// </summary>
        /// <param name="portNo">ポート番号</param>
        /// <param name="type">モデル</param>
        public void Update(DetNo portNo, DetModel type)
        {
            // Same add-or-overwrite rule as for injectors, keyed by detector port.
            if (_dets.ContainsKey(portNo))
            {
                _dets[portNo] = type;
            }
            else
            {
                _dets.Add(portNo, type);
            }
        }

        /// <summary>
        /// AFTモデルを更新します
        /// </summary>
        /// <param name="type">MODEL</param>
        public void Update(AFTModel type)
        {
            this._aft = type;
        }

        /// <summary>
        /// モデルを更新します
        /// </summary>
        /// <param name="model">モデル</param>
        public void Update(DemoModel model)
        {
            _model = model;
        }

        /// <summary>
        /// OVEN-CRGの使用状況を更新します
        /// </summary>
        /// <param name="useCRG">OVEN-CRGを使用するか</param>
        public void UpdateOvenCRG(bool useCRG)
        {
            _useOvenCRG = useCRG;
        }

        /// <summary>
        /// オプション外部信号を更新します
        /// </summary>
        /// <param name="relay">オプション外部信号</param>
        public void Update(OptionRelay relay)
        {
            _relay = relay;
        }

        /// <summary>
        /// UseSATを更新します
        /// </summary>
        /// <param name="useSAT">SAT</param>
        public void UpdateUseSAT(bool useSAT)
        {
            this._useSAT = useSAT;
        }

        /// <summary>
        /// InjのModelを取得します
        /// </summary>
        /// <param name="injNo">ポート番号</param>
        /// <returns>Injのモデル</returns>
        public InjModel Get(InjNo injNo)
        {
            // A port that was never set reads as InjModel.None, the same as a port set to None.
            if (!_injs.ContainsKey(injNo))
            {
                return InjModel.None;
            }
            return _injs[injNo];
        }

        /// <summary>
        /// DetのModelを取得します
        /// </summary>
        /// <param name="detNo">ポート番号</param>
        /// <returns>Detのモデル</returns>
        public DetModel Get(DetNo detNo)
        {
            // A detector port that was never set reads as DetModel.None.
            if (!_dets.ContainsKey(detNo))
            {
                return DetModel.None;
            }
            return _dets[detNo];
        }

        /// <summary>
        /// オプション外部信号を取得します
        /// </summary>
        /// <returns>オプション外部信号</returns>
        public OptionRelay GetRelay()
        {
            return _relay;
        }

        /// <summary>
        /// AFTのModelを取得します
        /// </summary>
        /// <returns>AFTのModel</returns>
        public AFTModel GetAFTModel()
        {
            return this._aft;
        }

        /// <summary>
        /// OVEN-CRGを使用するか取得します
        /// </summary>
        /// <returns>OVEN-CRGを使用するか</returns>
        public bool GetUseCRG()
        {
            return _useOvenCRG;
        }

        /// <summary>
        /// UseSATを取得します
        /// </summary>
        /// <returns>SAT</returns>
        public bool GetUseSAT()
        {
            return _useSAT;
        }
        
        /// <summary>
        /// 構成制約を満たしているかを評価します
        /// </summary>
        /// <returns>構成制約を満たしているか</returns>
        public bool Validate()
        {
            // Merging starts from an empty requirement set. Ports without an entry add nothing,
            // and entries set to None add an empty set.
            InstRequirements requirements = new InstRequirements();
            foreach (KeyValuePair<InjNo, InjModel> one in _injs)
            {
                DemoInjUnit injUnit = new DemoInjUnit(one.Key, one.Value);
                requirements = requirements.CreateMerged(injUnit.GetRequirements());
            }

            foreach (KeyValuePair<DetNo, DetModel> one in _dets)
            {
                DemoDetUnit detUnit = new DemoDetUnit(one.Key, one.Value);
                requirements = requirements.CreateMerged(detUnit.GetRequirements());
            }

            // The AFT is always merged, using the enum's default value when Update was never
            // called for it.
            DemoAFTUnit aftUnit = new DemoAFTUnit(this._aft);
            requirements = requirements.CreateMerged(aftUnit.GetRequirements());

            // Use HSS か？
            if (this._autoConfigData.IsUsingHSS())
            {
                // When HSS is in use, one more is added to the third count, the same position
                // DemoInjUnit fills with 1 for each injector.
                InstRequirements sampler = new InstRequirements(0, 0, 1, 0, 0, 0, 0, 0);
                requirements = requirements.CreateMerged(sampler);
            }

            return requirements.Validate();
        }
    }
}
