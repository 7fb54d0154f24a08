/*
 * Models the LC system's units as fixed slots: one system controller, four pumps, one sampler,
 * four ovens, two detectors, two subcon slots and one PDA, each a ComponentDevice named from
 * resources. SetLCnf fills the slots from the configuration read from the analyzer, giving each
 * station the first empty slot of its kind. ClearLCnf empties every slot except the PDA, which
 * SetPdaAddress sets or clears on its own. A device is online only when it holds a configuration
 * and its UseFlag is set, a flag nothing in this file sets. The two listing methods return online
 * devices in fixed orders, stopping each multi-slot group at its first slot that fails.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// LCシステム構成情報を表現するクラス
    /// </summary>
    public class ComponentDevice
    {
        private string _name;
        private LcnfSt _devCnf;
        /// <summary>
        /// -1 marks an empty slot; SetLCnf looks for CH &lt; 0 to find the next free slot of a
        /// kind.
        /// </summary>
        private int _ch;
        private bool _useFlag;
        private string _unitID;

        public string Name
        {
            get { return _name; }
        }

        public LcnfSt DevCnf
        {
            get { return _devCnf; }
        }

        /// <summary>
        /// Reports 0 while the slot holds no configuration.
        /// </summary>
        public int ID
        {
            get
            {
                return _devCnf == null ? 0 : _devCnf.StID;
            }
        }

        public int CH
        {
            get { return _ch; }
        }

        public bool UseFlag
        {
            get { return _useFlag; }
            set { _useFlag = value; }
        }

        public string UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// Both a configuration and UseFlag are required, so a configured device whose UseFlag is
        /// false counts as offline.
        /// </summary>
        public bool IsOnline
        {
            get { return _devCnf != null && UseFlag; }
        }

        public ComponentDevice(string name)
        {
            _name = name;
            _devCnf = null;
            _ch = -1;
            _useFlag = false;
            _unitID = string.Empty;
        }

        /// <summary>
        /// Overwrites any earlier configuration and channel without checking whether the slot was
        /// already in use.
        /// </summary>
        internal void SetCnf(LcnfSt cnf, int ch)
        {
            _devCnf = cnf;
            _ch = ch;
        }

        /// <summary>
        /// UseFlag and UnitID are kept, so a slot configured again later returns to the same online
        /// state.
        /// </summary>
        internal void ClearCnf()
        {
            _devCnf = null;
            _ch = -1;
        }
    }

    /// <summary>
    /// LCシステム構成情報を表現するクラス
    /// </summary>
    public class ComponentConfig
    {
        public const int MAX_PUMP = 4;
        public const int MAX_OVEN = 4;
        public const int MAX_DETECTOR = 2;
        public const int MAX_SUBCON = 2;
        private LCNF _lcnf;
        private ComponentDevice _syscon;
        private ComponentDevice[] _pump;
        private ComponentDevice _sampler;
        private ComponentDevice[] _oven;
        private ComponentDevice[] _detector;
        private ComponentDevice[] _subcon;
        private ComponentDevice _pda;

        /// <summary>
        /// インスタンスを初期化
        /// </summary>
        public ComponentConfig()
        {
            _lcnf = null;
            _syscon = new ComponentDevice(Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_Syscon);
            _pump = new ComponentDevice[MAX_PUMP];
            string[] pumpName = { 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpA, 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpB, 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpC, 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpD };
            for (int i = 0; i < MAX_PUMP; i++)
            {
                _pump[i] = new ComponentDevice(pumpName[i]);
            }

            _sampler = new ComponentDevice(Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_Sampler);
            _oven = new ComponentDevice[MAX_OVEN];
            string[] ovenName = { 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenA, 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenB, 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenC, 
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenD };
            for (int i = 0; i < MAX_OVEN; i++)
            {
                _oven[i] = new ComponentDevice(ovenName[i]);
            }

            _detector = new ComponentDevice[MAX_DETECTOR];
            string[] detectorName = { Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_DetA, Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_DetB };
            for (int i = 0; i < MAX_DETECTOR; i++)
            {
                _detector[i] = new ComponentDevice(detectorName[i]);
            }

            _subcon = new ComponentDevice[MAX_SUBCON];
            string[] subconName = { Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_SubcA, Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_SubcB };
            for (int i = 0; i < MAX_SUBCON; i++)
            {
                _subcon[i] = new ComponentDevice(subconName[i]);
            }

            _pda = new ComponentDevice(Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PDA);
        }

        /// <summary>
        /// CBMアナライザから取得したデバイス構成情報を格納する
        /// </summary>
        /// <param name="lcnf"></param>
        public void SetLCnf(LCNF lcnf)
        {
            // The system controller always gets channel 0, while stations get their position in
            // StInf plus one. Slots are not cleared first, so calling SetLCnf twice without
            // ClearLCnf pushes stations into later slots or drops them.
            _syscon.SetCnf(lcnf.SclInf, 0);
            for (int i = 0; i < lcnf.StInf.Length; i++)
            {
                LcnfSt info = lcnf.StInf[i];
                // The first matching test wins, in the order pump, sampler, oven, detector,
                // subcon; a station matching none is ignored.
                if (info.IsPump)
                {
                    // For StInf = [pump, detector, pump], pump slot 0 gets CH 1, detector slot 0
                    // gets CH 2 and pump slot 1 gets CH 3. A fifth pump finds no free slot and is
                    // dropped.
                    for (int p = 0; p < MAX_PUMP; p++)
                    {
                        if (_pump[p].CH < 0)
                        {
                            _pump[p].SetCnf(info, i + 1);
                            break;
                        }
                    }
                }
                else if (info.IsSampler)
                {
                    // Only one sampler slot exists, so a second sampler station is ignored.
                    if (_sampler.CH < 0)
                    {
                        _sampler.SetCnf(info, i + 1);
                    }
                }
                else if (info.IsOven)
                {
                    for (int j = 0; j < MAX_OVEN; j++)
                    {
                        if (_oven[j].CH < 0)
                        {
                            _oven[j].SetCnf(info, i + 1);
                            break;
                        }
                    }
                }
                else if (info.IsDet)
                {
                    for (int j = 0; j < MAX_DETECTOR; j++)
                    {
                        if (_detector[j].CH < 0)
                        {
                            _detector[j].SetCnf(info, i + 1);
                            break;
                        }
                    }
                }
                else if (info.IsSubcon)
                {
                    for (int j = 0; j < MAX_SUBCON; j++)
                    {
                        if (_subcon[j].CH < 0)
                        {
                            _subcon[j].SetCnf(info, i + 1);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CBMから取得したデバイス構成情報をクリアして初期状態にする
        /// </summary>
        public void ClearLCnf()
        {
            // The PDA slot is left alone here; only SetPdaAddress clears it.
            _syscon.ClearCnf();
            for (int i = 0; i < MAX_PUMP; i++)
            {
                _pump[i].ClearCnf();
            }

            _sampler.ClearCnf();
            for (int i = 0; i < MAX_OVEN; i++)
            {
                _oven[i].ClearCnf();
            }

            for (int i = 0; i < MAX_DETECTOR; i++)
            {
                _detector[i].ClearCnf();
            }

            for (int i = 0; i < MAX_SUBCON; i++)
            {
                _subcon[i].ClearCnf();
            }
        }

        /// <summary>
        /// The address text is not stored: any non-empty value gives the PDA a newly made
        /// configuration with StID 67 and channel 255, which makes ID return 67. A null or empty
        /// value clears the slot.
        /// </summary>
        public void SetPdaAddress(string pdaAddress)
        {
            if (!string.IsNullOrEmpty(pdaAddress))
            {
                LcnfSt ownerCnf = new LcnfSt();
                ownerCnf.StID = 67;
                _pda.SetCnf(ownerCnf, 255);
            }
            else
            {
                _pda.ClearCnf();
            }
        }

        /// <summary>
        /// シミュレーション用に、オンラインになっているコンポーネントのみ
        /// オンラインへ移行した順番に並べて返す
        /// </summary>
        /// <returns></returns>
        public ComponentDevice[] GetOnlineComponents()
        {
            // The order is pumps, detectors, ovens, sampler, subcons, PDA, then system controller.
            // Within each group the loop stops at the first offline slot, so with pumps 0 and 2
            // online but pump 1 offline only pump 0 is listed.
            List<ComponentDevice> list = new List<ComponentDevice>();
            for (int i = 0; i < MAX_PUMP; i++)
            {
                if (!_pump[i].IsOnline)
                {
                    break;
                }
                list.Add(_pump[i]);
            }

            for (int i = 0; i < MAX_DETECTOR; i++)
            {
                if (!_detector[i].IsOnline)
                {
                    break;
                }
                list.Add(_detector[i]);
            }

            for (int i = 0; i < MAX_OVEN; i++)
            {
                if (!_oven[i].IsOnline)
                {
                    break;
                }
                list.Add(_oven[i]);
            }

            if (_sampler.IsOnline)
            {
                list.Add(_sampler);
            }

            for (int i = 0; i < MAX_SUBCON; i++)
            {
                if (!_subcon[i].IsOnline)
                {
                    break;
                }
                list.Add(_subcon[i]);
            }

            if (_pda.IsOnline)
            {
                list.Add(_pda);
            }

            if (_syscon.IsOnline)
            {
                list.Add(_syscon);
            }

            return list.ToArray();
        }

        /// <summary>
        /// システムチェック用にオンラインになっているコンポーネントの
        /// シミュレーション用オブジェクトを返す
        /// </summary>
        /// <returns></returns>
        public ComponentDevice[] GetSystemCheckComponents()
        {
            // The order differs from GetOnlineComponents, with the PDA right after the pumps, and
            // every device must also pass LCID.IsVP on its ID.
            List<ComponentDevice> list = new List<ComponentDevice>();
            for (int i = 0; i < MAX_PUMP; i++)
            {
                // A pump that is online but fails LCID.IsVP ends the pump group, even if later
                // pumps would pass.
                if (!_pump[i].IsOnline || !LCID.IsVP(_pump[i].ID))
                {
                    break;
                }
                list.Add(_pump[i]);
            }

            if (_pda.IsOnline && LCID.IsVP(_pda.ID))
            {
                list.Add(_pda);
            }

            for (int i = 0; i < MAX_DETECTOR; i++)
            {
                if (!_detector[i].IsOnline || !LCID.IsVP(_detector[i].ID))
                {
                    break;
                }
                list.Add(_detector[i]);
            }

            for (int i = 0; i < MAX_OVEN; i++)
            {
                if (!_oven[i].IsOnline || !LCID.IsVP(_oven[i].ID))
                {
                    break;
                }
                list.Add(_oven[i]);
            }

            if (_sampler.IsOnline && LCID.IsVP(_sampler.ID))
            {
                list.Add(_sampler);
            }

            for (int i = 0; i < MAX_SUBCON; i++)
            {
                if (!_subcon[i].IsOnline || !LCID.IsVP(_subcon[i].ID))
                {
                    break;
                }
                list.Add(_subcon[i]);
            }

            if (_syscon.IsOnline && LCID.IsVP(_syscon.ID))
            {
                list.Add(_syscon);
            }

            return list.ToArray();
        }

        #region プロパティ
        /// <summary>
        /// システムコンフィデバイスを表すオブジェクトを取得
        /// </summary>
        public ComponentDevice Syscon
        {
            get { return _syscon; }
        }

        /// <summary>
        /// ポンプデバイスを表すオブジェクトを取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ComponentDevice Pump(int index)
        {
            // There is no range check; an index outside 0 to 3 throws IndexOutOfRangeException,
            // and the same holds for Oven, Detector and Subcon with their own sizes.
            return _pump[index];
        }

        /// <summary>
        /// オートサンプラデバイスを表すオブジェクトを取得
        /// </summary>
        public ComponentDevice Sampler
        {
            get { return _sampler; }
        }

        /// <summary>
        /// オーブンデバイスを取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ComponentDevice Oven(int index)
        {
            return _oven[index];
        }

        /// <summary>
        /// UVデバイスを取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ComponentDevice Detector(int index)
        {
            return _detector[index];
        }

        /// <summary>
        /// サブコンポーネントデバイスを取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ComponentDevice Subcon(int index)
        {
            return _subcon[index];
        }

        /// <summary>
        /// PDAデバイスを表すオブジェクトを取得
        /// </summary>
        public ComponentDevice PDA
        {
            get { return _pda; }
        }

        /// <summary>
        /// Unlike the listing methods this does not stop at a gap: any online pump slot makes it
        /// true.
        /// </summary>
        public bool IsPumpUsed
        {
            get
            {
                for (int i = 0; i < MAX_PUMP; i++)
                {
                    if (_pump[i].IsOnline)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsOvenUsed
        {
            get
            {
                for (int i = 0; i < MAX_OVEN; i++)
                {
                    if (_oven[i].IsOnline)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsSamplerUsed
        {
            get { return _sampler.IsOnline; }
        }
        #endregion
    }
}
