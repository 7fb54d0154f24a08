/*
 * Moves the GC time program and the two AFT valve-switching time lists to and from the NCBM
 * controller as one combined WSTimeProgramData. Download turns each switching list into GC Event
 * rows whose values alternate between a negative marker and its positive counterpart (-260/260 for
 * AFT1, -261/261 for AFT2), always starting with the negative marker at time 0. It appends the
 * AFT1, AFT2 and time program rows in that order, sorts them by time and sends the result. Upload
 * reverses this: it reads the combined program, pulls out each available AFT list by finding its
 * time-0 start row and the alternating marker rows after it, and hands what is left to the time
 * program. For example, AFT1 times 1.0 and 2.5 go down as (0, -260), (1.0, 260), (2.5, -260) and
 * come back as 1.0 and 2.5 once the time-0 row is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// タイムプログラムとNCBMの間で情報の送受信するクラスです。
    /// </summary>
    internal class TimeProgramNCBMDownloadUploader
    {
        /// <summary>
        /// １ライン目の値
        /// </summary>
        private static float EVENTVALUE_LINE1_1ST = -260;
        /// <summary>
        /// １ライン目の値
        /// </summary>
        private static float EVENTVALUE_LINE1_2ND = 260;
        /// <summary>
        /// ２ライン目の値
        /// </summary>
        private static float EVENTVALUE_LINE2_1ST = -261;
        /// <summary>
        /// ２ライン目の値
        /// </summary>
        private static float EVENTVALUE_LINE2_2ND = 261;

        /// <summary>
        /// (NCBM)タイムプログラムと切替プログラムを結合し、
        /// GC本体へのダウンロード情報とします。
        /// </summary>
        /// <param name="ncbmCtrl">NCBM用のコントローラーオブジェクト。</param>
        /// <param name="timeProgram">タイムプログラム情報。</param>
        /// <param name="aft1SwitchingProgram">AFT1タイムプログラム情報。</param>
        /// <param name="aft2SwitchingProgram">AFT2タイムプログラム情報。</param>
        public void Download(CBMObjZ ncbmCtrl, TimeProgram timeProgram, CollectionData<DoubleData> aft1SwitchingProgram, CollectionData<DoubleData> aft2SwitchingProgram)
        {
            // The second argument is the negative marker that each list starts with. A list that
            // is null, unavailable or empty yields null here, and these null parts are skipped
            // when appending.
            WSTimeProgramData aft1Data = ToWSTimeProgramData(aft1SwitchingProgram, EVENTVALUE_LINE1_1ST);
            WSTimeProgramData aft2Data = ToWSTimeProgramData(aft2SwitchingProgram, EVENTVALUE_LINE2_1ST);
            WSTimeProgramData timeData = ToWSTimeProgramData(timeProgram);

            WSTimeProgramData program = new WSTimeProgramData();
            AppendWSProgramData(ref program, aft1Data);
            AppendWSProgramData(ref program, aft2Data);
            // The append order matters because the sort keeps equal times in this order: at a
            // shared time, AFT1 rows come before AFT2 rows, and those come before time program
            // rows.
            AppendWSProgramData(ref program, timeData);

            // GCガイダンスソフトにプログラムを渡す前にソートしておきます。
            WSTimeProgramData sortedProgram = SortWSProgramData(program);

            ncbmCtrl.SetGCTimeProgram(sortedProgram);
        }

        /// <summary>
        /// 指定データを格納しているオブジェクトにタイム・プログラムを格納します。
        /// </summary>
        /// <param name="programData">格納先の結合用タイム・プログラム。</param>
        /// <param name="targetProgramData">格納するタイム・プログラム。</param>
        private void AppendWSProgramData(ref WSTimeProgramData programData, WSTimeProgramData targetProgramData)
        {
            // This lets Download append conversions that returned null without checking each one.
            if (targetProgramData == null)
            {
                return;
            }

            // Rows are added one by one in their existing order; programData is only appended to
            // and is never cleared here.
            List<WSTimeProgramData.OneLineData> datas = targetProgramData.GetDataList();

            foreach (WSTimeProgramData.OneLineData data in datas)
            {
                programData.Append(data);
            }
        }

        /// <summary>
        /// 同一時刻に同一のデバイスの機能が書かれていた場合、
        /// 末尾に記載されている機能を残し、他の指定は無視をしていまう。
        /// これを回避するために、時刻順の昇順で並び替える。
        /// </summary>
        /// <param name="notSortedProgramData">並び替え前のタイム・プログラム。</param>
        /// <returns>並び替え後のタイム・プログラム。</returns>
        private WSTimeProgramData SortWSProgramData(WSTimeProgramData notSortedProgramData)
        {
            // Rows go into a new WSTimeProgramData; the row list read from the input is reordered
            // in place before it is copied over.
            WSTimeProgramData sortedProgramData = new WSTimeProgramData();
            List<WSTimeProgramData.OneLineData> datas = notSortedProgramData.GetDataList();

            // 数が１行以下であれば無条件に全てのデータを入れる。
            if (datas.Count < 2)
            {
                foreach (WSTimeProgramData.OneLineData oneData in datas)
                {
                    sortedProgramData.Append(oneData);
                }

                return sortedProgramData;
            }

            // 簡単なバブルソート
            for (int i = 0; i < (datas.Count - 1); i++)
            {
                // Each pass walks from the end toward index i and moves the earliest remaining
                // time to position i. A swap happens only on a strictly smaller time, so rows with
                // equal times keep their relative order. For times [2, 0, 1, 0], the first pass
                // yields [0, 2, 0, 1] and the final order is [0, 0, 1, 2], with the first 0 still
                // ahead of the second.
                for (int j = datas.Count - 1; i < j; j--)
                {
                    if (datas[j].Time < datas[j - 1].Time)
                    {
                        // The swapped-in row is rebuilt from its Time, Device, Func and Value
                        // only.
                        WSTimeProgramData.OneLineData oneData = new WSTimeProgramData.OneLineData();
                        oneData.Time = datas[j].Time;
                        oneData.Device = datas[j].Device;
                        oneData.Func = datas[j].Func;
                        oneData.Value = datas[j].Value;

                        datas[j] = datas[j - 1];
                        datas[j - 1] = oneData;
                    }
                }
            }

            foreach (WSTimeProgramData.OneLineData oneData in datas)
            {
                sortedProgramData.Append(oneData);
            }

            return sortedProgramData;
        }

        /// <summary>
        /// タイムプログラム支柱オブジェクトNCBMの届くデータに変換します。
        /// </summary>
        /// <param name="timeProgram">変換元のタイム・プログラム。</param>
        /// <returns>変換後のNCBM用タイム・プログラム。</returns>
        private WSTimeProgramData ToWSTimeProgramData(TimeProgram timeProgram)
        {
            // Returns null for a missing, unavailable or empty program; AppendWSProgramData then
            // skips it.
            if (timeProgram == null)
            {
                return null;
            }

            if (timeProgram.IsAvailable() == false)
            {
                return null;
            }

            int rows = timeProgram.Elements.Count();

            if (rows == 0)
            {
                return null;
            }

            WSTimeProgramData elementData = new WSTimeProgramData();

            for (int i = 0; i < rows; i++)
            {
                TimeProgramElement element = timeProgram.Elements.GetElement(i) as TimeProgramElement;

                if (element == null)
                {
                    // Conversion stops at the first element that is not a TimeProgramElement, and
                    // rows after it are left out.
                    break;
                }

                // Each element supplies its own NCBM row through CreateNCBMData.
                elementData.Append(element.CreateNCBMData());
            }

            return elementData;
        }

        /// <summary>
        /// 切替プログラムとGC本体に送る情報に変換します。
        /// </summary>
        /// <param name="switchingProgram">バルブ切替えプログラム。</param>
        /// <param name="eventValue_1st">値の基準となる値。</param>
        /// <returns>NCBMに送る情報。</returns>
        private WSTimeProgramData ToWSTimeProgramData(CollectionData<DoubleData> switchingProgram, float eventValue_1st)
        {
            if (switchingProgram == null)
            {
                return null;
            }

            if (switchingProgram.IsAvailable() == false)
            {
                return null;
            }

            int rows = switchingProgram.Count();

            if (rows == 0)
            {
                return null;
            }

            // The second marker is the first one negated, so -260 pairs with 260 and -261 pairs
            // with 261.
            float eventValue2nd = -eventValue_1st;

            DoubleFloatConverter converter = new DoubleFloatConverter();

            WSTimeProgramData switchingData = new WSTimeProgramData();

            // 以下、プログラムを格納していく。
            // 時刻０ｍｉｎの時の時刻は必ずバルブ切替え１回目のオンの値をセットできるとする。
            bool isEventValueFirst = true;

            // The time-0 row carrying the first marker is written before any switching time is
            // read; Upload searches for exactly this row to find where the list starts.
            WSTimeProgramData.OneLineData data = CreateSwitchingProgramOneLineData(0.0f, eventValue_1st);
            switchingData.Append(data);
            isEventValueFirst = !isEventValueFirst;

            // 切替え時刻の後の箇所から値を入れる
            for (int i = 0; i < rows; i++)
            {
                DoubleData time = switchingProgram.GetElement(i);

                if (time == null)
                {
                    break;
                }

                double timeValue = time.GetDoubleValue();

                // A zero time ends the list, so the entries after it are not sent. For times [1.0,
                // 0, 4.0] with marker -260, the rows are (0, -260) and (1.0, 260) only.
                if (timeValue == 0)
                {
                    break;
                }

                // 値の初期値は１回目のバルブオン、オフ２回目のオフ状態から始まる。
                float eventValue = (isEventValueFirst == true) ? eventValue_1st : eventValue2nd;

                // Because the time-0 row already used the first marker, the 1st, 3rd and later odd
                // times get the second marker, and the 2nd, 4th and later even times get the
                // first. With marker -260 the values run 260, -260, 260 and so on.
                WSTimeProgramData.OneLineData oneLineData = CreateSwitchingProgramOneLineData(converter.ToFloat(timeValue), eventValue);
                switchingData.Append(oneLineData);

                isEventValueFirst = !isEventValueFirst;
            }

            return switchingData;
        }

        /// <summary>
        /// 切替プログラムの1行 1項目分のデータを生成します。
        /// </summary>
        /// <param name="time">時間[min]</param>
        /// <param name="eventValue">イベントデータ</param>
        /// <returns>WSTimeProgramData.OneLineData</returns>
        private WSTimeProgramData.OneLineData CreateSwitchingProgramOneLineData(float time, float eventValue)
        {
            WSTimeProgramData.OneLineData oneLineData = new WSTimeProgramData.OneLineData();
            oneLineData.Time = time;
            // Every switching row is a GC Event row, so only the time and value tell the rows
            // apart; RetrieveAFTSwitchingProgramData matches on exactly these fields.
            oneLineData.Device = (ushort)ETimeProgramDevice.GC;
            oneLineData.Func = WSTimeProgramCode.Event;
            oneLineData.Value = eventValue;

            return oneLineData;
        }

        /// <summary>
        /// (NCBM)GC本体から情報をタイムプログラムと切替プログラムに格納します。
        /// </summary>
        /// <param name="ncbmCtrl">NCBM用のコントローラーオブジェクト。</param>
        /// <param name="timeProgram">タイムプログラム情報。</param>
        /// <param name="aft1SwitchingProgram">AFT1切替プログラム情報。</param>
        /// <param name="aft2SwitchingProgram">AFT2切替プログラム情報。</param>
        public void Upload(CBMObjZ ncbmCtrl, TimeProgram timeProgram, CollectionData<DoubleData> aft1SwitchingProgram, CollectionData<DoubleData> aft2SwitchingProgram)
        {
            WSTimeProgramData receivedTimeProgram = null;
            // The program read from the controller may be null; in that case
            // SeparateWSTimeProgramData returns empty parts.
            ncbmCtrl.GetGCTimeProgram(out receivedTimeProgram);

            // An AFT list that is not available is never searched for, so its marker rows stay in
            // the time program part.
            bool availableAFT1 = aft1SwitchingProgram.IsAvailable();
            bool availableAFT2 = aft2SwitchingProgram.IsAvailable();

            WSTimeProgramData wsTimeProgramData = null; // タイムプログラム用のデータてっこ
            WSTimeProgramData wsAFT1ProgramData = null; // AFT1切替えプログラム用のデータてっこ
            WSTimeProgramData wsAFT2ProgramData = null; // AFT2切替えプログラム用のデータてっこ

            // 情報を受け取れないことがあるから、初期化されたオブジェクトを送り返す。
            SeparateWSTimeProgramData(receivedTimeProgram, availableAFT1, availableAFT2, out wsTimeProgramData, out wsAFT1ProgramData, out wsAFT2ProgramData);

            // GCGeneralMethod.TIME_PGM_MAXROW caps how many rows the time program receives.
            WSTimeProgramDataToTimeProgram(wsTimeProgramData, timeProgram, GCGeneralMethod.TIME_PGM_MAXROW);
            WSTimeProgramDataToAFTProgram(wsAFT1ProgramData, aft1SwitchingProgram);
            WSTimeProgramDataToAFTProgram(wsAFT2ProgramData, aft2SwitchingProgram);
        }

        /// <summary>
        /// AFTスイッチングプログラム情報を引き抜きます。
        /// </summary>
        /// <param name="dataList">全てのデータが格納されているところ。引数で渡されたリストは消失します。</param>
        /// <param name="eventValue1st">引き抜くデータに含まれる値なので、これを検索する。</param>
        /// <param name="wsAFTProgramData">切り出されたデータ。</param>
        private void RetrieveAFTSwitchingProgramData(List<WSTimeProgramData.OneLineData> dataList, float eventValue1st, out WSTimeProgramData wsAFTProgramData)
        {
            // 初期化しないと、nullチェックのみになるので非常に危険。
            wsAFTProgramData = new WSTimeProgramData();

            // Matching uses exact float equality on the time and the marker values.
            float eventValue2nd = -eventValue1st;
            bool isEventValueFirst = true;

            // 最初のプログラムデータを検出する。
            List<int> indexCollection = new List<int>();
            int topIndex = -1;
            for (int i = 0; i < dataList.Count; i++)
            {
                WSTimeProgramData.OneLineData oneLineData = dataList[i];

                // The start row must be at time exactly 0, be a GC Event and carry the first
                // marker; only the first such row counts.
                if (oneLineData.Time == 0.0f && oneLineData.Device == (ushort)ETimeProgramDevice.GC && oneLineData.Func == WSTimeProgramCode.Event && oneLineData.Value == eventValue1st)
                {
                    topIndex = i;
                    break;
                }
            }

            // 最初のプログラムが見つからなかったら帰る。
            if (topIndex == -1)
            {
                // Without a start row, the output stays empty and dataList is left untouched.
                return;
            }

            // 見つかった最初のデータ（event値を持っている方）を格納する。
            WSTimeProgramData.OneLineData anOneLineData = dataList[topIndex];
            indexCollection.Add(topIndex);
            wsAFTProgramData.Append(anOneLineData);

            // 値の初期値は１回目のバルブオフ、オフ２回目のオフ状態から始まる。
            isEventValueFirst = false;

            // ２回目以降の取得ループ。値が合致するものは検出して保持しておく。
            for (int i = topIndex + 1; i < dataList.Count; i++)
            {
                // After the start row the expected value alternates, beginning with the second
                // marker. A row with any other value is skipped, whatever its time, and the
                // expectation does not change.
                float eventValue = (isEventValueFirst == true) ? eventValue1st : eventValue2nd;

                WSTimeProgramData.OneLineData oneLineData = dataList[i];

                if (oneLineData.Device == (ushort)ETimeProgramDevice.GC && oneLineData.Func == WSTimeProgramCode.Event && oneLineData.Value == eventValue)
                {
                    wsAFTProgramData.Append(oneLineData);

                    indexCollection.Add(i);
                    isEventValueFirst = !isEventValueFirst;
                }
            }

            // リストは末尾をたどると簡単に削除できる。このために反転する。
            indexCollection.Reverse();

            // Indices were collected in ascending order and then reversed, so removing from the
            // highest down keeps the lower indices valid. With marker -260 on rows [(0, -260), (0,
            // -261), (1, 260), (1.5, 261), (2, -260)], indices 0, 2 and 4 are taken and removed as
            // 4, 2, 0, leaving [(0, -261), (1.5, 261)].
            foreach (int index in indexCollection)
            {
                dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// GC本体からのデータをAFT1切替えプログラム、AFT2切替えプログラム、タイムプログラムに分けて格納
        /// </summary>
        /// <param name="receivedTimeProgram">GC本体から受け取ったタイム・プラグラム。</param>
        /// <param name="availableAFT1">AFT1は使用可能か？</param>
        /// <param name="availableAFT2">AFT2は使用可能か？</param>
        /// <param name="wsTimeProgramData">分割後のタイム・プログラム</param>
        /// <param name="wsAFT1ProgramData">分割後のAFT1切替プログラム</param>
        /// <param name="wsAFT2ProgramData">分割後のAFT2切替プログラム</param>
        private void SeparateWSTimeProgramData(WSTimeProgramData receivedTimeProgram, bool availableAFT1, bool availableAFT2, out WSTimeProgramData wsTimeProgramData, out WSTimeProgramData wsAFT1ProgramData, out WSTimeProgramData wsAFT2ProgramData)
        {
            // 代入しないとnullになってしまうか、中身以前の状態になってしまう。

            wsTimeProgramData = new WSTimeProgramData();
            // All three outputs start as empty objects, so callers always get non-null results
            // even when nothing was received.
            wsAFT1ProgramData = new WSTimeProgramData();
            wsAFT2ProgramData = new WSTimeProgramData();

            if (receivedTimeProgram == null)
            {
                return;
            }

            // AFT1 is pulled out first and its rows are removed from this list, so the AFT2 search
            // and the time program see only what remains.
            List<WSTimeProgramData.OneLineData> receivedDataList = receivedTimeProgram.GetDataList();

            // AFT1の取り出しに成功したらAFTプログラムのデータが除かれたタイム・プログラムが残る。

            if (availableAFT1 == true)
            {
                // When AFT1 is not available, its output stays the empty object created above.
                RetrieveAFTSwitchingProgramData(receivedDataList, EVENTVALUE_LINE1_1ST, out wsAFT1ProgramData);
            }

            if (availableAFT2 == true)
            {
                RetrieveAFTSwitchingProgramData(receivedDataList, EVENTVALUE_LINE2_1ST, out wsAFT2ProgramData);
            }

            // 残ったデータは全部タイム・プログラムに間違いない。

            foreach (WSTimeProgramData.OneLineData oneLIneData in receivedDataList)
            {
                // Every row not claimed by an available AFT list becomes a time program row, in
                // the order received.
                wsTimeProgramData.Append(oneLIneData);
            }
        }

        /// <summary>
        /// WSTimeProgramDataをTimeProgramに変換する
        /// </summary>
        /// <param name="timeProgram">NCBMから届いたタイムプログラムデータ</param>
        /// <param name="targetPgm">書き込むタイムプログラムオブジェクト</param>
        /// <param name="maxRowNum">最大行数</param>
        private void WSTimeProgramDataToTimeProgram(WSTimeProgramData timeProgram, TimeProgram targetPgm, int maxRowNum)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();
            // The collection's entry metadata serves as a template, and each new row is made from
            // its defaults through CreateChanged.
            TimeProgramElement element = targetPgm.Elements.GetEntryMetaData() as TimeProgramElement;

            List<WSTimeProgramData.OneLineData> dataList = timeProgram.GetDataList();

            // The target is cleared first, so its previous rows are lost even when nothing was
            // received.
            targetPgm.Elements.Clear();

            int rows = 1;
            foreach (WSTimeProgramData.OneLineData data in dataList)
            {
                // The loop ends here rather than skipping. At most maxRowNum rows are added, and
                // the first row with a time below FLOAT_EPSILON drops itself and every row after
                // it.
                if (rows > maxRowNum || data.Time < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                IValueDouble defaultValue = element.Time.GetDefault() as IValueDouble;
                IValueDouble timeValue = defaultValue.CreateChanged(converter.ToDouble(data.Time));

                ushort deviceValue = data.Device;
                WSTimeProgramCode func = data.Func;
                float arg = data.Value;

                // The numeric device code is parsed back to ETimeProgramDevice, and the enum's
                // name filters the command choices offered for that device.
                ETimeProgramDevice device = (ETimeProgramDevice)Enum.Parse(typeof(ETimeProgramDevice), deviceValue.ToString());
                INamedString[] candidates = element.Command.GetFilteredNamedValues(device.ToString());
                // This takes the command with the same function code. A row whose function this
                // method does not offer is skipped.
                TimeProgramNamedString valueCode = candidates.OfType<TimeProgramNamedString>().FirstOrDefault(n => n.GetCode() == func);
                // rows counts only the entries that are added, so skipped rows do not use up the
                // row limit.
                if (valueCode == null)
                {
                    continue;
                }
                IValueString defaultCodeValue = element.Command.GetValue() as IValueString;
                IValueString codeValue = defaultCodeValue.CreateChanged(valueCode.GetValue());
                IValueDouble defaultArg = element.Arg.GetDefault() as IValueDouble;
                // The time and the argument are widened from float to double through the converter
                // before they are stored.
                IValueDouble argValue = defaultArg.CreateChanged(converter.ToDouble(arg));

                StructValue defaultStruct = element.GetDefault() as StructValue;
                StructValue structValue = defaultStruct.CreateChanged(new IValueAbstruct[] { timeValue, codeValue, argValue }) as StructValue;

                IIDData changedTimeProgram = element.CreateChanged(structValue);
                targetPgm.Elements.Add(changedTimeProgram);

                rows++;
            }
        }

        /// <summary>
        /// WSTimeProgramDataをAFTProgramに変換する
        /// </summary>
        /// <param name="wsProgramData">WSTimeProgramData</param>
        /// <param name="aftProgram">AFTProgram</param>
        private void WSTimeProgramDataToAFTProgram(WSTimeProgramData wsProgramData, CollectionData<DoubleData> aftProgram)
        {
            if (aftProgram == null)
            {
                return;
            }

            // A missing or unavailable target is left as it is; otherwise it is cleared before it
            // is filled.
            if (aftProgram.IsAvailable() == false)
            {
                return;
            }

            aftProgram.Clear();

            // A null or empty source leaves the target empty.
            if (wsProgramData == null)
            {
                return;
            }

            List<WSTimeProgramData.OneLineData> dataList = wsProgramData.GetDataList();

            if (dataList.Count == 0)
            {
                return;
            }

            // ０分０秒の値だけ邪魔なので除く
            dataList.RemoveAt(0);

            // The first row was removed above because it is the time-0 start row written by
            // Download and found first by RetrieveAFTSwitchingProgramData. Only the times of the
            // remaining rows are kept; their marker values are not.
            foreach (WSTimeProgramData.OneLineData oneLineData in dataList)
            {
                float value = oneLineData.Time;
                IValueDouble defaultValue = aftProgram.EntryMetaData.GetDefault() as IValueDouble;
                IValueDouble switchingTime = defaultValue.CreateChanged(value);
                IIDData addedData = aftProgram.EntryMetaData.CreateChanged(switchingTime);
                aftProgram.Add(addedData);
            }
        }
    }
}
