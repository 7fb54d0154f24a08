/*
 * Holds the shared delegates and enums for the GC device layer, plus the table that maps detector
 * numbers to the four chromatogram data channels. The table is filled either with a fixed demo
 * layout or from a detector-to-SDN list. After that, lookups convert a detector into a channel, or
 * back into an SDN value. Static helpers translate between SDNValue and EChromDataChannel, and the
 * instance methods build on them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.Driver.CommunicationInterfaces; 
using Calvetix.TalleDex.GC2Def;

using Calvetix.GCDriver.NCBMNET;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// 通信エラー通知デリゲート
    /// </summary>
    /// <param name="errCode">エラーコード</param>
    public delegate void CommunicationErrorEventHandler(ushort errCode);

    /// <summary>
    /// データ取得通知デリゲート
    /// </summary>
    /// <param name="acqData">取得データ</param>
    public delegate void DataAcquiredEventHandler(GCAcquiredData acqData);

    /// <summary>
    /// クロマトデータチャンネル
    /// </summary>
    public enum EChromDataChannel
    {
        /// <summary>
        /// Ch1 to Ch4 take the values 0 to 3. SetDetNoToSDNValue walks these members in this order
        /// when it hands out free channels.
        /// </summary>
        Ch1 = 0,
        Ch2,
        Ch3,
        Ch4,
    }

    /// <summary>
    /// The levels rise in severity, from None at 0 to Fatal at 6.
    /// </summary>
    public enum ELogLevel
    {
        None,

        Trace,

        Debug,

        Info,

        Warn,

        Error,

        Fatal,
    }

    /// <summary>
    /// ステータスログに最低限必要な情報を定義する
    /// </summary>
    public enum EStatusLogID
    {
        /// <summary>
        /// The values are implicit, so the 69 members run from 0 to 68. This is the same count the
        /// demo mode's StatusLogNum returns as the width of each monitor row.
        /// </summary>
        OvenTemp = 0,
        INJ1Temp,
        DET1Temp,
        INJ2Temp,
        DET2Temp,
        AUX3Temp,
        AUX4Temp,
        AUX5Temp,
        CAR1Press,
        CAR2Press,
        CAR3Press,
        CAR1Flow,
        CAR2Flow,
        CAR3Flow,
        CAR1SplitRatio,
        CAR2SplitRatio,
        PURGE1,
        PURGE2,
        PURGE3,
        Makeup1,
        Makeup2,
        Makeup3,
        Makeup4,
        Hydrogen1,
        Hydrogen2,
        Hydrogen3,
        Hydrogen4,
        Air1,
        Air2,
        Air3,
        Air4,
        APC1,
        APC2,
        APC3,
        APC4,
        APC5,
        APC6,
        APC7,
        APC8,
        APC9,
        APC10,
        APC11,
        APC12,
        APC13,
        APC14,
        APC15,
        APC16,
        APC17,
        APC18,
        CAR1PrimPress,
        CAR2PrimPress,
        CAR3PrimPress,
        /// <summary>
        /// Inserting a member anywhere above shifts every later value, including the positions
        /// noted as 52 and 53 here. New entries are appended at the end.
        /// </summary>
        AtmospherePress,//52
        RoomTemp,//53
        CAR4Press,
        CAR4Flow,
        CAR3SplitRatio,
        CAR4SplitRatio,
        PURGE4, //Ver1.43以上追加 OSH023323
        CAR4PrimPress,
        AUX6Temp,
        //Ver2.76対応
        CAR1ColumnFlow,
        CAR2ColumnFlow,
        CAR3ColumnFlow,
        CAR4ColumnFlow,
        CAR1LinearVelocity,
        CAR2LinearVelocity,
        CAR3LinearVelocity,
        CAR4LinearVelocity,
    }

    /// <summary>
    /// メソッドで入力した検出器番号から
    /// ステータスログに最低限必要な情報を定義したものに変換するテーブル
    /// このテーブルはNCBM3とステータスログコントロールの都合上必要な機構です
    /// </summary>
    internal class DetNoChromChannelConversionTable {

        /// <summary>
        /// SDN Valueから変換する
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>変換テーブル</returns>
        public static EChromDataChannel GetChromDataChannelFromSDNValue(SDNValue value)
        {
            // Ch1 is also the fallback: SDNValue.None, or any value without a case, yields Ch1.
            EChromDataChannel ch = EChromDataChannel.Ch1;
            switch (value)
            {
                case SDNValue.Ch1:
                    ch = EChromDataChannel.Ch1;
                    break;
                case SDNValue.Ch2:
                    ch = EChromDataChannel.Ch2;
                    break;
                case SDNValue.Ch3:
                    ch = EChromDataChannel.Ch3;
                    break;
                case SDNValue.Ch4:
                    ch = EChromDataChannel.Ch4;
                    break;
                default:
                    break;
            }

            return ch;
        }

        /// <summary>
        /// マッピングされているSDN Valueを返却する
        /// </summary>
        /// <param name="ch">マップIDの値</param>
        /// <returns>入力IDが存在する場合は変換テーブルの値を返却。存在しない場合はOffを返却する</returns>
        public static SDNValue GetSDNValueFromChromDataChannel(EChromDataChannel ch)
        {
            // Starts at None, so a channel outside Ch1 to Ch4 maps back to SDNValue.None.
            SDNValue value = SDNValue.None;
            switch (ch)
            {
                case EChromDataChannel.Ch1:
                    value = SDNValue.Ch1;
                    break;
                case EChromDataChannel.Ch2:
                    value = SDNValue.Ch2;
                    break;
                case EChromDataChannel.Ch3:
                    value = SDNValue.Ch3;
                    break;
                case EChromDataChannel.Ch4:
                    value = SDNValue.Ch4;
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Keyed by detector. Dictionary.Add throws on a duplicate key, which is why each filling
        /// method clears the table first. Two detectors can still share one channel.
        /// </summary>
        private Dictionary<DetNo, EChromDataChannel> _dict
                    = new Dictionary<DetNo, EChromDataChannel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetNoChromChannelConversionTable()
        {
            Clear();
        }

        /// <summary>
        /// 全て消去する。
        /// </summary>
        public void Clear()
        {
            _dict.Clear();
        }

        /// <summary>
        /// デモモード用に割り当てを行う
        /// </summary>
        public void AllocateForDemoMode()
        {
            Clear();
            // A fixed one-to-one layout: detectors 1 to 4 go to channels 1 to 4.
            _dict.Add( DetNo.Det1, EChromDataChannel.Ch1 );
            _dict.Add( DetNo.Det2, EChromDataChannel.Ch2 );
            _dict.Add( DetNo.Det3, EChromDataChannel.Ch3 );
            _dict.Add( DetNo.Det4, EChromDataChannel.Ch4 );
        }

        /// <summary>
        /// 検出器番号からSDN Valueへの割り当てを行う。
        /// 追加で割り当てることも可能(SDN Value Offを期待した場合のみ)
        /// </summary>
        /// <param name="listDetNoSDNValue">検出器番号と割り当て先リスト</param>
        public void SetDetNoToSDNValue( List<KeyValuePair<DetNo, SDNValue>> listDetNoSDNValue )
        {
            // Filling runs in three passes over a cleared table. The first takes the explicit SDN
            // assignments, the second gives free channels to detectors sent with None, and the
            // third gives free channels to every other detector not in the list.
            Clear();
            //未割当リストを作成する
            var listDetNoNotAssigned = new List<DetNo>();

            //検出器情報が入っている場合、マッピングを行う
            foreach ( var detNoSDN in listDetNoSDNValue )
            {
                if ( detNoSDN.Value != SDNValue.None )
                {
                    var ch = GetChromDataChannelFromSDNValue( detNoSDN.Value );
                    // A detector listed twice makes Add throw ArgumentException. Two detectors
                    // given the same SDN value both land on that channel, because nothing here
                    // checks that channels are unique.
                    _dict.Add( detNoSDN.Key, ch );
                }
                else
                {
                    listDetNoNotAssigned.Add( detNoSDN.Key );
                }
            }
            Array arrChromDataCh = Enum.GetValues( typeof( EChromDataChannel ) );
            Array arrDetNo = Enum.GetValues ( typeof( DetNo )  );
            //その他割当
            {
                if ( listDetNoNotAssigned.Count != 0)
                {
                    var listAssignableCh = new List<EChromDataChannel>();
                    foreach ( EChromDataChannel ch in arrChromDataCh )
                    {
                        if ( _dict.ContainsValue( ch ) == false )
                        {
                            listAssignableCh.Add( ch );
                        }
                    }
                    // The i-th unassigned detector takes the i-th free channel in enum order. For
                    // example, [(Det1, Ch2), (Det2, None)] maps Det1 to Ch2, leaves Ch1, Ch3 and
                    // Ch4 free, and gives Det2 Ch1. If there are more unassigned detectors than
                    // free channels, the index runs past listAssignableCh and throws
                    // ArgumentOutOfRangeException.
                    for ( int i = 0; i < listDetNoNotAssigned.Count; i++ )
                    {
                        DetNo detNo = listDetNoNotAssigned[ i ];
                        EChromDataChannel ch = listAssignableCh[ i ];
                        _dict.Add( detNo, ch );
                    }
                   
                }
            }
            //仮想更新時間用(ch1追加)
            {
                // Recomputes the free channels after the second pass, then pairs them in enum
                // order with every DetNo other than None that is still missing from the table.
                // Continuing the example, if the remaining detectors are Det3 and Det4, they
                // receive Ch3 and Ch4. More such detectors than free channels throws the same
                // index exception.
                var listAssignableCh = new List<EChromDataChannel>();
                //空いているところをリストにする
                foreach ( EChromDataChannel ch in arrChromDataCh )
                {
                    if ( _dict.ContainsValue( ch ) == false )
                    {
                        listAssignableCh.Add( ch );
                    }
                }
                var listAssignableDetNo = new List<DetNo>();
                foreach ( DetNo detNo in arrDetNo )
                {
                    if (detNo != DetNo.None )
                    {
                        if ( _dict.ContainsKey( detNo ) == false )
                        {
                            listAssignableDetNo.Add( detNo );
                        }
                    }
                }
                for ( int i = 0; i < listAssignableDetNo.Count; i++ )
                {
                    _dict.Add( listAssignableDetNo[ i ], listAssignableCh[ i ] );
                }
            }
        }

        /// <summary>
        /// 変換テーブルのリストを返す
        /// </summary>
        /// <param name="list">変換テーブル</param>
        public void GetList( out List< KeyValuePair<DetNo, EChromDataChannel>> list)
        {
            // Returns a new list copied from the table, in the dictionary's enumeration order.
            // Changing the list does not touch the table.
            list = new List<KeyValuePair<DetNo, EChromDataChannel>>();
            foreach ( var item in _dict )
            {
                list.Add( new KeyValuePair<DetNo, EChromDataChannel>( item.Key, item.Value ) );
            }
        }

        /// <summary>
        /// マッピングされているChromデータチャンネルを返却する
        /// </summary>
        /// <param name="detNo">検出器番号</param>
        /// <returns>入力IDが存在する場合は変換テーブルの値を返却。存在しない場合は例外が発生する</returns>
        public EChromDataChannel GetChromDataChannel( DetNo detNo )
        {
            // The detector must first have been mapped by AllocateForDemoMode or
            // SetDetNoToSDNValue, since the table is empty after construction or Clear.
            if ( _dict.ContainsKey( detNo ) )
            {
                return _dict[ detNo ];
            }
            else
            {
                throw new InvalidOperationException();
            }
        }
        
        /// <summary>
        /// マッピングされているSDN Valueを返却する
        /// </summary>
        /// <param name="detNo">検出器番号</param>
        /// <returns>入力IDが存在する場合は変換テーブルの値を返却。存在しない場合は例外が発生する</returns>
        public SDNValue GetSDNValue( DetNo detNo )
        {
            if ( _dict.ContainsKey( detNo ) )
            {
                // Chains the table lookup with GetSDNValueFromChromDataChannel. The result
                // reflects the channel actually assigned, including channels chosen for detectors
                // that were sent with None.
                return GetSDNValueFromChromDataChannel( _dict[ detNo] );
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        
    }
}
