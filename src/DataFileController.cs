/*
 * Converts a comma-separated sensor log into one CSV per record kind, into CSV parts of a fixed
 * line count, or into SyncPlay-style .dat files, optionally adding computed columns. The first
 * field of each line names a record kind and the second holds a time in milliseconds. Each public
 * method reads the input line by line and picks a branch by kind. Depending on its options, it
 * appends tilt angles from averaged accelerations (calcAngle), Euler angles from the quaternion
 * fields via QuaternionLibWrapper, or AD values filtered by CATRPFLib.dccF. Filter state lives in
 * the shared currentoffset field, which each method zeroes before reading. An existing output file
 * triggers a Yes/No prompt, and any exception ends the run with a message box and a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace DataConverter
{
    /// <summary>
    /// The three public methods share filterObj and currentoffset, and each resets currentoffset at
    /// its start, so filter state does not carry from one conversion into the next; the averaging
    /// queues are local to each call.
    /// </summary>
    class DataFileController
    {
        /// <summary>
        /// Number of record kinds handled by loadAndSepType. HEADER here, and strHead, strWriteHead
        /// and the writer array there, all have this many entries and share one index; for example,
        /// index 8 is qags, with its header, its file suffix and its stream.
        /// </summary>
        public const int DATA_TYPE_MAX = 11;

        /// <summary>
        /// Single-precision pi, used to turn the library's radian results into degrees in float
        /// arithmetic; for example, kPi/2 rad times 180/kPi gives 90.
        /// </summary>
        const float kPi = 3.1415927f;
        /// <summary>
        /// Compared with the quaternion X component only after the quaternion is scaled to unit
        /// length, so the test does not depend on the sensor's raw integer scale.
        /// </summary>
        const float THRESHOLD_QUAT = 0.72f; //Correct Quaternion in the case of Euler angle is over 80degree, slightly than 90 degree. THRESHOLD_QUAT=0.72 means Euler angle is 80 degree.

        // ヘッダー定義
        string[] HEADER = new string[]{
        "種別,時刻,加速度X,加速度Y,加速度Z,角速度X,角速度Y,角速度Z",
        "種別,時刻,地磁気X,地磁気Y,地磁気Z",
        "種別,時刻,気圧,温度",
        "種別,時刻,電圧,残量",
        "種別,時刻,端子1入力レベル,端子2入力レベル,端子3入力レベル,端子4入力レベル,端子3AD値,端子4AD値",
        "種別,時刻,端子1エッジ検出,端子2エッジ検出,端子3エッジ検出,端子4エッジ検出,オプションボタンエッジ検出",
        "種別,時刻,受信ステータス,受信データ",
        "種別,時刻,気圧,温度",
        "種別,時刻,クオータニオンW,クオータニオンX,クオータニオンY,クオータニオンZ,加速度X,加速度Y,加速度Z,角速度X,角速度Y,角速度Z",
        "種別,時刻,端子1AD値,端子2AD値,端子3AD値,端子4AD値",
        "種別,時刻,デバイス番号,受信ステータス,受信データ"};

        /// <summary>
        /// Column labels for the four AD channels, appended to the ead header only when at least
        /// one filter flag is set. Each is followed by HEADER_FILTER_ON or HEADER_FILTER_OFF for
        /// its channel.
        /// </summary>
        string[] HEADER_AD = new string[]{",端子1AD値",",端子2AD値",",端子3AD値",",端子4AD値"};
        /// <summary>
        /// Added to both the ags and qags headers when angles are requested; the X, Y, Z order
        /// matches the order in which calcAngle's results are appended to each data line.
        /// </summary>
        const string HEADER_ANGLE = ",傾斜角X,傾斜角Y,傾斜角Z";
        /// <summary>
        /// Added to the qags header after HEADER_ANGLE when Euler output is on, because the data
        /// loop appends Euler values after the tilt angles.
        /// </summary>
        const string HEADER_EULER = ",ロール(X),ピッチ(Y),ヨー(Z)";
        const string HEADER_FILTER_ON = "(フィルタあり)";
        const string HEADER_FILTER_OFF = "(フィルタなし)";

        /// <summary>
        /// Passed to every dccF call as the time step; 0.020 s corresponds to 50 samples per
        /// second.
        /// </summary>
        const double T_TIME = 0.020; //Sampling Period[sec]
        /// <summary>
        /// Per-channel offset for the four AD channels. It is fed into dccF and replaced by the
        /// returned offset after each filtered sample, so each channel's filter continues from the
        /// previous line. It is reset to zero at the start of each public method.
        /// </summary>
        double[] currentoffset = new double[4];
        /// <summary>
        /// One filter object serves all four channels; the per-channel offset that this class
        /// tracks is passed in and out through currentoffset on every call.
        /// </summary>
        CATRPFLib filterObj = new CATRPFLib();

        public DataFileController()
        {
        }

        /// <summary>
        /// 時刻変換 [ms]->hh:mm:ss.sss
        /// </summary>
        /// <param name="msData">時刻[ms]データ</param>
        /// <returns>時刻[hh:mm:ss.sss]示す文字列</returns>
        string changeMs2Date(int msData)
        {
            // Integer division splits the count, and hours are not wrapped at 24, so 90,000,000 ms
            // gives 25:00:00.000. Example: 3,723,456 ms gives 1 hour, 62 % 60 = 2 minutes, 3,723 %
            // 60 = 3 seconds and 456 ms, formatted as 01:02:03.456.
            int hour = msData / (60*60*1000);
            int minute = msData / (60*1000) % 60;
            int second = msData / (1000) % 60;
            int ms = msData % 1000;

            return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", hour, minute, second, ms);
        }

        /// <summary>
        /// 傾斜角算出
        /// </summary>
        /// <param name="movingAveSample">移動平均サンプル数</param>
        /// <param name="accXQue">X加速度キュー</param>
        /// <param name="accYQue">Y加速度キュー</param>
        /// <param name="accZQue">Z加速度キュー</param>
        /// <param name="accX">X加速度</param>
        /// <param name="accY">Y加速度</param>
        /// <param name="accZ">Z加速度</param>
        /// <param name="xAngle">X傾斜角</param>
        /// <param name="yAngle">Y傾斜角</param>
        /// <param name="zAngle">Z傾斜角</param>
        void calcAngle(int movingAveSample,
            Queue accXQue, Queue accYQue, Queue accZQue,
            int accX, int accY, int accZ,
            ref double xAngle, ref double yAngle, ref double zAngle)
        {
            // The trim happens before the enqueue, so the queue holds up to movingAveSample+1
            // samples. With 0, it is cut back to the single newest sample, and no averaging takes
            // place.
            if (accXQue.Count > movingAveSample)
            {
                accXQue.Dequeue();
            }
            if (accYQue.Count > movingAveSample)
            {
                accYQue.Dequeue();
            }
            if (accZQue.Count > movingAveSample)
            {
                accZQue.Dequeue();
            }
            // The new raw sample is added after the trim, so the average always includes it. The
            // queue is never empty after this point, so the divisions below never divide by zero.
            accXQue.Enqueue(accX);
            accYQue.Enqueue(accY);
            accZQue.Enqueue(accZ);
            // Each axis is averaged with integer division, which truncates toward zero; for
            // example, queued X values 10 and 11 give 21 / 2 = 10. The foreach casts each element
            // back to int, so only ints may be enqueued.
            int sumAccX = 0;
            foreach (int value in accXQue)
            {
                sumAccX += value;
            }
            sumAccX /= accXQue.Count;
            int sumAccY = 0;
            foreach (int value in accYQue)
            {
                sumAccY += value;
            }
            sumAccY /= accYQue.Count;
            int sumAccZ = 0;
            foreach (int value in accZQue)
            {
                sumAccZ += value;
            }
            sumAccZ /= accZQue.Count;

            double dAccX = sumAccX;
            double dAccY = sumAccY;
            double dAccZ = sumAccZ;
            // Lengths of the averaged vector's projections onto the three axis planes; each angle
            // below is the arcsine of one component over one of these lengths. If both components
            // of a pair average to zero, the division is 0/0, and the matching angle comes out as
            // NaN.
            double XYLength = Math.Sqrt((dAccX * dAccX) + (dAccY * dAccY));
            double YZLength = Math.Sqrt((dAccY * dAccY) + (dAccZ * dAccZ));
            double XZLength = Math.Sqrt((dAccX * dAccX) + (dAccZ * dAccZ));

            // Arcsine in degrees, rounded to one decimal by scaling by 10 before Math.Round and
            // dividing after; for example, asin(0.5) gives 30.0. The sign tests for this angle use
            // the newest raw accX and accZ, whereas the X and Z angle branches further down test
            // the averaged sums.
            double tmpYAngle = Math.Round((Math.Asin(dAccZ / XZLength) * 180.0 * 10.0) / Math.PI) / 10.0;
            // Shifts the -90..90 arcsine range to a tilt measured from the X axis. With averages
            // X=1000 and Z=0, the arcsine is 0 and accX >= 0 gives 0 - 90 = -90; with X=-1000 and
            // Z=0, it gives 90.
            if (accX < 0)
            {
                tmpYAngle = 90.0 - tmpYAngle;
            }
            else
            {
                tmpYAngle -= 90.0;
            }
            // When the rounded arcsine reaches ±90, the result is forced: to 180 if the newest
            // accX > 0 and accZ < 0, and to 0 otherwise. For example, averages X=0 and Z=1000 give
            // asin(1) = 90, and yAngle becomes 0 when the newest accX is not positive.
            if (Math.Abs(Math.Round((Math.Asin(dAccZ / XZLength) * 180.0 * 10.0) / Math.PI) / 10.0) > 89.99)
            {
                if (accX > 0 && accZ < 0)
                {
                    yAngle = 180.0;
                }
                else
                {
                    yAngle = 0.0;
                } 
            }
            else
            {
                yAngle = tmpYAngle;
            }
            // Folds -180 onto 180, so every tilt angle (except the NaN case) falls in (-180, 180];
            // the X and Z branches below fold the same way.
            if (yAngle == -180.0)
            {
                yAngle = 180.0;
            }
            // X tilt from Y over the Y-Z length. When the averaged Z is negative, the arcsine is
            // mirrored past ±90 to cover the full circle. Example: Y=500 and Z=-500 give tmp 45
            // and 90 + (90 - 45) = 135; Y=-500 and Z=-500 give tmp -45 and -90 - (90 - 45) = -135.
            double tmpXAngle = Math.Round((Math.Asin(dAccY / YZLength) * 180.0 * 10.0) / Math.PI) / 10.0;
            if (sumAccY > 0 && sumAccZ < 0)
            {
                xAngle = 90.0 + (90.0 - tmpXAngle);
            }
            else if (sumAccY < 0 && sumAccZ < 0)
            {
                xAngle = -90.0 - (90.0 + tmpXAngle);
                if (xAngle == -180.0)
                {
                    xAngle = 180.0;
                }
            }
            else
            {
                xAngle = tmpXAngle;
            }
            // Z tilt from X over the X-Y length. A negative averaged Y with a nonzero X takes the
            // first branch: X=500 and Y=-500 give 90 - 45 = 45. Otherwise the result is tmp - 90:
            // X=500 and Y=500 give -45, and X=0 with any Y gives -90.
            double tmpZAngle = Math.Round((Math.Asin(dAccX / XYLength) * 180.0 * 10.0) / Math.PI) / 10.0;
            if ((sumAccX > 0 && sumAccY < 0) || (sumAccX < 0 && sumAccY < 0))
            {
                zAngle = 90.0 - tmpZAngle;
            }
            else
            {
                zAngle = tmpZAngle - 90.0;
                if (zAngle == -180.0)
                {
                    zAngle = 180.0;
                }
            }
        }

        /// <summary>
        /// ファイル読込み＆データ種別ごと出力
        /// </summary>
        /// <param name="changeDateFormat">時刻変更要否</param>
        /// <param name="bCalcAngle">傾斜角算出要否</param>
        /// <param name="bUseMovingAve">移動平均要否</param>
        /// <param name="movingAveSample">移動平均サンプル数</param>
        /// <param name="bCalcEuler">オイラー角算出要否</param>
        /// <param name="bCalcFilter">AD値フィルタ算出要否</param>
        /// <param name="filename">読込ファイル</param>
        /// <param name="writePath">出力先パス</param>
        public bool loadAndSepType(
                bool changeDateFormat, bool bCalcAngle, bool bUseMovingAve,
                int movingAveSample, bool bCalcEuler, bool[] bCalcFilter, string filename, string writePath)
        {
            // Empty paths return false before any file is touched. A null argument throws here
            // instead, outside the try block, so the caller sees that exception.
            if ((filename.Length < 1) || (writePath.Length < 1))
            {
                return false;
            }

            // Moving-average history for the whole run. The ags and qags branches pass the same
            // three queues, so the average covers the latest samples of either kind.
            Queue accXQue = new Queue();
            Queue accYQue = new Queue();
            Queue accZQue = new Queue();
            double xAngle=0;
            double yAngle=0;
            double zAngle=0;
            int accX,accY,accZ;
            float roll, pitch, yaw;

            // Marks which outputs received at least one data line; outputs still false at the end
            // hold only a header and are deleted.
            bool[] writeDataFlag = new bool[DATA_TYPE_MAX];
            // 書込みフラグ初期化
            bool bUseFilter = false;
            
            // ヘッダー定義
            string[] strHead = {
            "ags",
            "geo",
            "pres temp",
            "batt",
            "ext data",
            "ext edge",
            "i2c event",
            "press temp",
            "qags",
            "ead",
            "i2c event2"};

            // File-name suffixes in the same index order as strHead. Index 2 ('pres temp') becomes
            // '-pres.csv' and index 7 ('press temp') becomes '-press.csv', so these two kinds stay
            // in separate files.
            string[] strWriteHead = {
            "ags",
            "geo",
            "pres",
            "batt",
            "edata",
            "eedge",
            "i2c",
            "press",
            "qags",
            "ead",
            "i2c2"};

            // ファイルパス分解
            string filenameNoEx = Path.GetFileNameWithoutExtension(filename);
            // Shared prefix for every output: with writePath 'out' and input 'log1.csv', it is
            // 'out\Conv-log1', and the loop below adds '-ags.csv' through '-i2c2.csv'.
            string writefile = string.Format("{0}\\Conv-{1}", writePath, filenameNoEx);

            // 出力ファイル名称作成
            string[] writefileNameArray = new string[DATA_TYPE_MAX];
            for (int num = 0; num < DATA_TYPE_MAX; num++)
            {
                writefileNameArray[num] =
                    string.Format("{0}-{1}.csv", writefile, strWriteHead[num]);
            }

            try
            {
                // Restarts each AD channel's filter from a zero offset, so state left by an
                // earlier conversion on this instance is not reused.
                for (int i = 0; i < 4; i++)
                    currentoffset[i] = 0;
                //Clear Queue
                accXQue.Clear();
                accYQue.Clear();
                accZQue.Clear();

                // 出力ファイル存在チェック
                for (int num = 0; num < DATA_TYPE_MAX; num++)
                {
                    // Each existing output gets its own prompt. A No returns false before any
                    // writer is opened, so nothing has been overwritten yet. A Yes only allows
                    // that one overwrite, and the next existing name is still asked about.
                    if (File.Exists(writefileNameArray[num]))
                    {
                        DialogResult selectWriteFile =
                            MessageBox.Show(string.Format("ファイル名が重複しています（{0}）．\n上書きしますか？", writefileNameArray[num]), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (selectWriteFile == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }

                // All eleven writers are opened before reading and stay open for the whole run,
                // because lines of different kinds arrive interleaved.
                StreamWriter[] writer = new StreamWriter[DATA_TYPE_MAX];
                // 出力ファイルストリーム生成＆ヘッダ書込
                for (int num = 0; num < DATA_TYPE_MAX; num++)
                {
                    // The per-kind CSVs are written in Shift_JIS, the same encoding used to read
                    // the input.
                    writer[num] = new StreamWriter(writefileNameArray[num], false, Encoding.GetEncoding("Shift_JIS"));
                    // ヘッダ書込
                    writer[num].Write(HEADER[num]);
                    // Extra header columns are added in the same order the data loop appends
                    // values: tilt angles first, then Euler angles for qags, then the four AD
                    // columns for ead.
                    if (strHead[num].Equals("ags") || strHead[num].Equals("qags"))
                    {
                        if (bCalcAngle)
                        {
                            writer[num].Write(HEADER_ANGLE);
                        }
                    }
                    if (strHead[num].Equals("qags"))
                    {
                        if (bCalcEuler)
                        {
                            writer[num].Write(HEADER_EULER);
                        }
                    }
                    // bUseFilter is set only while this ead header is written, and the read loop
                    // relies on it, so this header loop must complete before reading starts. Only
                    // the first four entries of bCalcFilter are read, so the array needs at least
                    // four.
                    if (strHead[num].Equals("ead"))
                    {
                        //フィルタ設定確認
                        for (int i = 0; i < 4; i++)
                        {
                            if (bCalcFilter[i])
                            {
                                bUseFilter = true;
                                break;
                            }
                        }
                        if (bUseFilter)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                writer[num].Write(HEADER_AD[i]);
                                if (bCalcFilter[i])
                                {
                                    writer[num].Write(HEADER_FILTER_ON);
                                }
                                else
                                {
                                    writer[num].Write(HEADER_FILTER_OFF);
                                }
                            }
                        }
                    }
                    // Ends the header line; kinds without extra columns get just their HEADER
                    // entry.
                    writer[num].WriteLine("");
                     //書き込みフラグ初期化
                    writeDataFlag[num] = false;
                }
               
                // 入力ファイルストリーム生成
                StreamReader reader = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));
                // Each input line produces at most one output line, written to the writer chosen
                // by its kind. Lines of unknown kinds are read but dropped.
                while (!reader.EndOfStream)
                {
                    // ファイル１行読込
                    string line = reader.ReadLine();
                    // Fields are split on commas only, with no quoting; val[0] is the kind and
                    // val[1] the time in milliseconds. A line with fewer fields than a branch
                    // indexes, or a non-integer field that gets parsed, throws and ends the whole
                    // run through the catch.
                    string[] val = line.Split(',');

                    // 時刻出力形式判断
                    if (changeDateFormat)
                    {
                        // 時刻文字列変換
                        val[1] = changeMs2Date(int.Parse(val[1]));
                        //文字列再生成
                        line = val[0];
                        // Rebuilds the line from the split fields so that the converted time
                        // replaces the raw value; for example, 'ags,3723456,...' becomes
                        // 'ags,01:02:03.456,...'.
                        for (int i = 1; i < val.Length;i++ )
                        {
                            line = line + "," + val[i];
                        }
                    }
                    // Kinds are matched exactly against strHead, except that any kind starting
                    // with 'ead' maps to index 9. That test sits in the else branch of the first
                    // iteration, so a non-ags 'ead...' kind stops the loop at num = 0.
                    int kindNum = -1;
                    // 種別値チェック＆出力先決定
                    for (int num = 0; num < DATA_TYPE_MAX; num++)
                    {
                        if (val[0].Equals(strHead[num]))
                        {
                            kindNum = num;
                            break;
                        }else if(val[0].StartsWith("ead"))
                        {
                            kindNum = 9;
                            break;
                        }
                    }
                    // ags lines carry the accelerations in fields 2 to 4; the three tilt angles
                    // are appended after all the original fields.
                    if (bCalcAngle && (kindNum == 0))
                    {
                        accX = int.Parse(val[2]);
                        accY= int.Parse(val[3]);
                        accZ= int.Parse(val[4]);

                        // movingAveSample is a parameter copy, so changing it here only affects
                        // this run.
                        if (!bUseMovingAve)
                        {
                            movingAveSample = 0;
                        }
                        calcAngle(movingAveSample,
                            accXQue, accYQue, accZQue,
                            accX, accY, accZ,
                            ref xAngle,ref yAngle,ref zAngle);

                        // The format ' ##0.00;-##0.00' gives two decimals, with a leading space
                        // for zero and positive values and a minus sign for negative ones, so 45
                        // becomes ' 45.00' and -135 becomes '-135.00'.
                        line = line + "," + xAngle.ToString(" ##0.00;-##0.00")
                                    + "," + yAngle.ToString(" ##0.00;-##0.00")
                                    + "," + zAngle.ToString(" ##0.00;-##0.00");
                    }
                    else if (bCalcAngle && (kindNum == 8))
                    {
                        // qags lines hold the quaternion in fields 2 to 5, so their accelerations
                        // sit in fields 6 to 8.
                        accX = int.Parse(val[6]);
                        accY= int.Parse(val[7]);
                        accZ= int.Parse(val[8]);

                        if (!bUseMovingAve)
                        {
                            movingAveSample = 0;
                        }
                        calcAngle(movingAveSample,
                            accXQue, accYQue, accZQue,
                            accX, accY, accZ,
                            ref xAngle,ref yAngle,ref zAngle);

                        line = line + "," + xAngle.ToString(" ##0.00;-##0.00")
                                    + "," + yAngle.ToString(" ##0.00;-##0.00")
                                    + "," + zAngle.ToString(" ##0.00;-##0.00");

                    }
                    if (bCalcEuler && (kindNum == 8))
                    {
                        QuaternionLibWrapper.WrapperQuaternion quat = new QuaternionLibWrapper.WrapperQuaternion();
                        QuaternionLibWrapper.WrapperEulerAngles rpy;
                        QuaternionLibWrapper.Wrapper wrapper = new QuaternionLibWrapper.Wrapper();

                        quat.w = int.Parse(val[2]);
                        quat.x = int.Parse(val[3]);
                        quat.y = int.Parse(val[4]);
                        quat.z = int.Parse(val[5]);

                        // Scales the raw integer quaternion to unit length before conversion and
                        // before the threshold tests; for example, raw (16384, 0, 0, 0) becomes
                        // (1, 0, 0, 0). An all-zero quaternion keeps factor 1, which avoids a
                        // division by zero, and is passed on unchanged.
                        double norm = Math.Sqrt(quat.w * quat.w + quat.x * quat.x + quat.y * quat.y + quat.z * quat.z);
                        float normalize;
                        if (norm == 0) normalize = 1;
                        else normalize = 1 / ((float)norm);
                        quat.w *= normalize;
                        quat.x *= normalize;
                        quat.y *= normalize;
                        quat.z *= normalize;
                        rpy = wrapper.WrapperConvertQuaternionToEulerAngle(quat);
                        // Converts the library's radians to degrees, negating pitch and heading
                        // while keeping the sign of bank; the three values are later appended in
                        // the order pitch, yaw, roll.
                        pitch = -rpy.pitch * 180 / kPi;
                        yaw = -rpy.heading * 180 / kPi;
                        roll = rpy.bank * 180 / kPi;
                        //for each Quaterion-axis defect, Sensor Euler angle should be corrected.
                        if (quat.x <= -THRESHOLD_QUAT && quat.w >= 0.0)//Quaternion-X-Axis Defect(+)
                        {
                            pitch = 180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        else if (quat.x <= -THRESHOLD_QUAT && quat.w <= 0.0)	//Quaternion-X-Axis Defect(-)
                        {
                            pitch = -180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        else if (quat.x >= THRESHOLD_QUAT && quat.w <= 0.0)//Quaternion-X-Axis Defect(-)
                        {
                            pitch = 180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        else if (quat.x >= THRESHOLD_QUAT && quat.w >= 0.0)	//Quaternion-X-Axis Defect(+)
                        {
                            pitch = -180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        // Yaw and roll are brought back into [-180, 180] by a single step of 360;
                        // for example, a roll of -200 becomes 160. Pitch has no such step, so
                        // after the remap above it can lie outside that range.
                        if (yaw > 180.0f)
                        {
                            yaw -= 360.0f;
                        }
                        else if (yaw < -180.0f)
                        {
                            yaw += 360.0f;
                        }
                        if (roll > 180.0f)
                        {
                            roll -= 360.0f;
                        }
                        else if (roll < -180.0f)
                        {
                            roll += 360.0f;
                        }
                  
                        line = line + "," + pitch.ToString(" ##0.00;-##0.00")
                                    + "," + yaw.ToString(" ##0.00;-##0.00")
                                    + "," + roll.ToString(" ##0.00;-##0.00");
                    }
                    //AD値フィルタ
                    if (bUseFilter && (kindNum == 9))
                    {
                        //フィルタ結果
                        for (int num = 0; num < 4; num++)
                        {
                            // Fields 2 to 5 hold the four AD values. Each one is either passed
                            // through or filtered, and the four results are appended after the
                            // original fields, so a filtered ead line carries both the raw and the
                            // output values.
                            int adFilter = int.Parse(val[2 + num]);
                            double newOffset = 0;
                            double filterResult = 0;
                            if (bCalcFilter[num])
                            {
                                //フィルタ演算
                                filterObj.dccF(currentoffset[num], T_TIME, adFilter, ref filterResult, ref newOffset);
                                // dccF takes this channel's stored offset, the 0.020 s period and
                                // the raw value, and returns the output and a new offset through
                                // ref parameters. The cast to int drops the fraction toward zero
                                // (512.9 becomes 512), and the new offset is stored for the
                                // channel's next sample.
                                adFilter = (int)filterResult;
                                currentoffset[num] = newOffset;
                            }
                            line = line + "," + adFilter.ToString();
                        }
                    }
                    // Only recognised kinds are written, and setting the flag keeps their file
                    // from being deleted below.
                    if (kindNum >= 0)
                    {
                        //出力
                        writer[kindNum].WriteLine(line);
                        //データ出力チェック
                        writeDataFlag[kindNum] = true;
                    }
                }
                //ストリームクローズ
                //ファイル削除
                for (int num = 0; num < DATA_TYPE_MAX; num++)
                {
                    // Each writer is closed before its possible deletion, because File.Delete
                    // throws on a file that this process still holds open.
                    writer[num].Close();

                    if (writeDataFlag[num] == false)
                    {
                        File.Delete(writefileNameArray[num]);
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Any exception, whether from parsing, indexing or file access, is shown together
                // with the input file name, and the method returns false.
                MessageBox.Show(string.Format("処理中にエラーが発生しました．\n[{0}]\n({1})", filename, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル読込み＆指定行数単位で分割出力
        /// </summary>
        /// <param name="sepLineCount">分割行数</param>
        /// <param name="changeDateFormat">時刻変更要否</param>
        /// <param name="bCalcAngle">傾斜角算出要否</param>
        /// <param name="bUseMovingAve">移動平均要否</param>
        /// <param name="movingAveSample">移動平均サンプル数</param>
        /// <param name="bCalcEuler">オイラー角算出要否</param>
        /// <param name="bCalcFilter">AD値フィルタ算出要否</param>
        /// <param name="filename">読込ファイル</param>
        /// <param name="writePath">出力先パス</param>
        public bool loadAndSepFile(
                int sepLineCount, bool changeDateFormat,bool bCalcAngle,bool bUseMovingAve,
                int movingAveSample, bool bCalcEuler, bool[] bCalcFilter, string filename, string writePath)
        {
            // A line count below 1 is rejected along with empty paths, since the chunking below
            // needs at least one line per part.
            if ((sepLineCount < 1) || (filename.Length < 1) || (writePath.Length < 1))
            {
                return false;
            }

            Queue accXQue = new Queue();
            Queue accYQue = new Queue();
            Queue accZQue = new Queue();
            double xAngle = 0;
            double yAngle = 0;
            double zAngle = 0;
            int accX, accY, accZ;
            float roll, pitch, yaw;

            // ファイルパス分解
            string filenameNoEx = Path.GetFileNameWithoutExtension(filename);

            // 出力ファイル名称作成
            string writefile = string.Format("{0}\\Conv-{1}", writePath, filenameNoEx);
        
            // count is the 1-based position the next line takes in the current part. sepFileCount
            // numbers the parts from 1, so the first part is 'Conv-name-1.csv'.
            int count = 1;
            int sepFileCount = 1;
            string writefileName = string.Format("{0}-{1}.csv", writefile, sepFileCount);
            
            try
            {
                for (int i = 0; i < 4; i++)
                    currentoffset[i] = 0;
                //Clear Queue
                accXQue.Clear();
                accYQue.Clear();
                accZQue.Clear();

                // 出力ファイル存在チェック
                if (File.Exists(writefileName))
                {
                    DialogResult selectWriteFile =
                        MessageBox.Show(string.Format("ファイル名が重複しています（{0}）．\n上書きしますか？", writefileName), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (selectWriteFile == DialogResult.No)
                    {
                        return false;
                    }
                }

                // 入力出力ファイルストリーム生成
                StreamReader reader = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));
                // Parts are written with StreamWriter's default UTF-8 encoding, while the input is
                // read as Shift_JIS.
                StreamWriter writer = new StreamWriter(writefileName, false);
                // No header is written. Every input line goes to the current part whatever its
                // kind, with any computed columns appended.
                while (!reader.EndOfStream)
                {
                    // ファイル１行読込
                    string line = reader.ReadLine();
                    string[] val = line.Split(',');

                    // 時刻出力形式判断
                    if (changeDateFormat)
                    {
                        // 時刻文字列変換
                        val[1] = changeMs2Date(int.Parse(val[1]));
                        //文字列再生成
                        line = val[0];
                        for (int i = 1; i < val.Length; i++)
                        {
                            line = line + "," + val[i];
                        }
                   }
                    // Kinds are matched by exact string here rather than through an index table;
                    // the field positions are the same as in loadAndSepType, and both branches
                    // share the same local queues.
                    if (bCalcAngle && (val[0].Equals("ags")))
                    {
                        accX = int.Parse(val[2]);
                        accY = int.Parse(val[3]);
                        accZ = int.Parse(val[4]);
                        if (!bUseMovingAve)
                        {
                            movingAveSample = 0;
                        }
                        calcAngle(movingAveSample,
                            accXQue, accYQue, accZQue,
                            accX, accY, accZ,
                            ref xAngle, ref yAngle, ref zAngle);

                        line = line + "," + xAngle.ToString(" ##0.00;-##0.00")
                                    + "," + yAngle.ToString(" ##0.00;-##0.00")
                                    + "," + zAngle.ToString(" ##0.00;-##0.00");
                    }
                    else if (bCalcAngle && val[0].Equals("qags"))
                    {
                        accX = int.Parse(val[6]);
                        accY = int.Parse(val[7]);
                        accZ = int.Parse(val[8]);

                        if (!bUseMovingAve)
                        {
                            movingAveSample = 0;
                        }
                        calcAngle(movingAveSample,
                            accXQue, accYQue, accZQue,
                            accX, accY, accZ,
                            ref xAngle, ref yAngle, ref zAngle);

                        line = line + "," + xAngle.ToString(" ##0.00;-##0.00")
                                    + "," + yAngle.ToString(" ##0.00;-##0.00")
                                    + "," + zAngle.ToString(" ##0.00;-##0.00");
                    }
                    if (bCalcEuler && val[0].Equals("qags"))
                    {
                        QuaternionLibWrapper.WrapperQuaternion quat = new QuaternionLibWrapper.WrapperQuaternion();
                        QuaternionLibWrapper.WrapperEulerAngles rpy;
                        QuaternionLibWrapper.Wrapper wrapper = new QuaternionLibWrapper.Wrapper();

                        quat.w = int.Parse(val[2]);
                        quat.x = int.Parse(val[3]);
                        quat.y = int.Parse(val[4]);
                        quat.z = int.Parse(val[5]);

                        double norm = Math.Sqrt(quat.w * quat.w + quat.x * quat.x + quat.y * quat.y + quat.z * quat.z);
                        float normalize;
                        if (norm == 0) normalize = 1;
                        else normalize = 1 / ((float)norm);
                        quat.w *= normalize;
                        quat.x *= normalize;
                        quat.y *= normalize;
                        quat.z *= normalize;
                        // These are the same quaternion-to-Euler steps as in loadAndSepType and
                        // loadAndSepSyncPlay, held as three separate copies.
                        rpy = wrapper.WrapperConvertQuaternionToEulerAngle(quat);
                        pitch = -rpy.pitch * 180 / kPi;
                        yaw = -rpy.heading * 180 / kPi;
                        roll = rpy.bank * 180 / kPi;
                        //for each Quaterion-axis defect, Sensor Euler angle should be corrected.
                        if (quat.x <= -THRESHOLD_QUAT && quat.w >= 0.0)//Quaternion-X-Axis Defect(+)
                        {
                            pitch = 180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        else if (quat.x <= -THRESHOLD_QUAT && quat.w <= 0.0)	//Quaternion-X-Axis Defect(-)
                        {
                            pitch = -180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        else if (quat.x >= THRESHOLD_QUAT && quat.w <= 0.0)//Quaternion-X-Axis Defect(-)
                        {
                            pitch = 180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        else if (quat.x >= THRESHOLD_QUAT && quat.w >= 0.0)	//Quaternion-X-Axis Defect(+)
                        {
                            pitch = -180.0f - pitch;
                            yaw -= 180.0f;
                            roll -= 180.0f;
                        }
                        if (yaw > 180.0f)
                        {
                            yaw -= 360.0f;
                        }
                        else if (yaw < -180.0f)
                        {
                            yaw += 360.0f;
                        }
                        if (roll > 180.0f)
                        {
                            roll -= 360.0f;
                        }
                        else if (roll < -180.0f)
                        {
                            roll += 360.0f;
                        }
                        line = line + "," + pitch.ToString(" ##0.00;-##0.00")
                                    + "," + yaw.ToString(" ##0.00;-##0.00")
                                    + "," + roll.ToString(" ##0.00;-##0.00");
                    }
                    // Any kind starting with 'ead' is a candidate for filtering. The flag check is
                    // repeated for each such line because no header pass sets it in this method.
                    if (val[0].StartsWith("ead"))
                    {
                        bool bUseFilter = false;
                        //フィルタ設定確認
                        for (int i = 0; i < 4; i++)
                        {
                            if (bCalcFilter[i])
                            {
                                bUseFilter = true;
                                break;
                            }
                        }
                        //AD値フィルタ
                        if (bUseFilter)
                        {
                            //フィルタ結果
                            for (int num = 0; num < 4; num++)
                            {
                                int adFilter = int.Parse(val[2 + num]);
                                double newOffset = 0;
                                double filterResult = 0;
                                if (bCalcFilter[num])
                                {
                                    //フィルタ演算
                                    filterObj.dccF(currentoffset[num], T_TIME, adFilter, ref filterResult, ref newOffset);
                                    adFilter = (int)filterResult;
                                    currentoffset[num] = newOffset;
                                }
                                line = line + "," + adFilter.ToString();
                            }
                        }
                    }
                    //設定された分割行数超えたら新規ファイル作成
                    if (count > sepLineCount)
                    {
                        sepFileCount++;
                        writefileName = string.Format("{0}-{1}.csv", writefile, sepFileCount);
                        count = 1;
                        //出力ファイル存在チェック
                        if (File.Exists(writefileName))
                        {
                            DialogResult selectWriteFile =
                                MessageBox.Show(string.Format("ファイル名が重複しています（{0}）．\n上書きしますか？", writefileName), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            // Declining stops the conversion with false, and the parts already
                            // written stay on disk.
                            if (selectWriteFile == DialogResult.No)
                            {
                                writer.Close();
                                reader.Close();
                                return false;
                            }
                        }
                        //クローズ
                        writer.Close();
                        //新規ファイル生成
                        writer = new StreamWriter(writefileName, false);
                    }

                    count++;
                    //出力
                    writer.WriteLine(line);

                }
                //クローズ
                writer.Close();
                reader.Close();
            }
            catch (Exception ex)
            {
                // Unlike the other two methods, this error names the part being written rather
                // than the input file.
                MessageBox.Show(string.Format("処理中にエラーが発生しました．\n[{0}]\n({1})", writefileName, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル読込み＆SyncPlay形式で分割出力
        /// </summary>
        /// <param name="bCalcFilter">AD値フィルタ算出要否</param>
        /// <param name="filename">読込ファイル</param>
        /// <param name="writePath">出力先パス</param>
        public bool loadAndSepSyncPlay(
            bool[] bCalcFilter, string filename, string writePath)
        {
            // The only option is the filter flags: times stay in raw milliseconds, no tilt angles
            // are computed, and Euler angles are always produced for qags lines.
            if ( (filename.Length < 1) || (writePath.Length < 1))
            {
                return false;
            }

            // ヘッダー定義
            string[] strHead = {
            "ags",
            "geo",
            "pres temp",//2
            "batt",
            "ext data",
            "ext edge",
            "press temp",//6
            "ead",
            "qags"};//8
            // Ten .dat outputs, indexed 0 to 9. In the switch below, ags feeds acc and gyr, geo
            // feeds geo, and both pressure kinds feed pres and temp. batt, ext data, ext edge and
            // ead each feed their own file, and qags feeds euler as well as acc and gyr.
            string[] strWriteHead = {
            "acc",
            "gyr",
            "geo",
            "pres",
            "temp",
            "batt",
            "edata",
            "eedge",
            "ead",
            "euler",}
            ;//10
            // Header text for each output, in strWriteHead index order. Each header names the
            // columns in '$var' lines and ends with a blank line and '$data' before the values.
            // Entry 6 is not written when the files open, only with the first ext data line.
            string[] header = {
"$var time msec\n$var ax short\n$var ay short\n$var az short\n\n$data",
"$var time msec\n$var gx short\n$var gy short\n$var gz short\n\n$data",
"$var time msec\n$var geox short\n$var geoy short\n$var geoz short\n\n$data",
"$var time msec\n$var pressure short\n\n$data",
"$var time msec\n$var temp short\n\n$data",
"$var time msec\n$var b_volt short\n$var b_percent short\n\n$data",
"$var time msec\n$var gpio0 short\n$var gpio1 short\n$var gpio2 short\n$var gpio3 short\n$var ad0 short\n$var ad1 short\n\n$data",
"$var time msec\n$var edge0 short\n$var edge1 short\n$var edge2 short\n$var edge3 short\n$var optsw short\n\n$data",
"$var time msec\n$var ead0 short\n$var ead1 short\n$var ead2 short\n$var ead3 short\n\n$data",
"$var time msec\n$var roll short\n$var pitch short\n$var yaw short\n\n$data"};
            // Alternate header for ext data lines with 18 or more fields. Removing the kind, the
            // time and fields 2 to 5 from 18 fields leaves the twelve values ad0 to ad11.
            string[] headerAD = {
"$var time msec\n$var ad0 short\n$var ad1 short\n$var ad2 short\n$var ad3 short\n$var ad4 short\n$var ad5 short\n$var ad6 short\n$var ad7 short\n$var ad8 short\n$var ad9 short\n$var ad10 short\n$var ad11 short\n\n$data"
};
            
            float roll, pitch, yaw;

            // ファイルパス分解
            string filenameNoEx = Path.GetFileNameWithoutExtension(filename);

            // 出力ファイル名称作成
            string writefile = string.Format("{0}\\SP-{1}", writePath, filenameNoEx);

            // 出力ファイル名称作成
            string[] writefileNameArray = new string[10];
            // Names become, for example, 'out\SP-log1-acc.dat' through 'out\SP-log1-euler.dat' for
            // writePath 'out' and input 'log1.csv'.
            for (int num = 0; num < 10; num++)
            {
                writefileNameArray[num] =
                    string.Format("{0}-{1}.dat", writefile, strWriteHead[num]);
            }
            try
            {
                // Resets the filter state; no averaging queues are needed here because no tilt
                // angles are computed.
                for (int i = 0; i < 4; i++)
                    currentoffset[i] = 0;
                // 出力ファイル存在チェック
                for (int num = 0; num < 10; num++)
                {
                    if (File.Exists(writefileNameArray[num]))
                    {
                        DialogResult selectWriteFile =
                            MessageBox.Show(string.Format("ファイル名が重複しています（{0}）．\n上書きしますか？", writefileNameArray[num]), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (selectWriteFile == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
               
                // Stays true until the first ext data line. That line picks which edata header is
                // written, and later lines keep it whatever their own field count.
                bool bADFirst = true;
                // 出力ファイルストリーム生成
                StreamWriter[] writer = new StreamWriter[10];
                bool[] writeValidDataFlag = new bool[10];
                // 出力ファイルストリーム生成＆ヘッダ書込
                for (int num = 0; num < 10; num++)
                {
                    // Outputs are written with StreamWriter's default UTF-8 encoding.
                    writer[num] = new StreamWriter(writefileNameArray[num], false);
                    writeValidDataFlag[num] = false;
                    // The edata header is held back because which of the two headers applies
                    // depends on the field count of the first ext data line.
                    if (num != 6)
                    {
                        writer[num].WriteLine(header[num]);
                    }
                }

                // 入力ファイルストリーム生成
                StreamReader reader = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));
                while (!reader.EndOfStream)
                {
                    // ファイル１行読込
                    string line = reader.ReadLine();
                    string[] val = line.Split(',');
                    
                    // Kinds are matched exactly over the nine entries of strHead, and then any
                    // kind starting with 'ead' is forced to 7. Unmatched kinds, such as 'i2c
                    // event', stay at -1 and are skipped.
                    int nameNum = -1;
                    for (int num = 0; num < 9; num++)
                    {
                        if (val[0].Equals(strHead[num]))
                        {
                            nameNum = num;
                            break;
                        }
                    }
                    if (val[0].StartsWith("ead"))
                    {
                        nameNum = 7;
                    }
                    // Each case rebuilds the line from the time field onward, dropping the kind,
                    // and writes it to one or more outputs. The continue statements, and the break
                    // in case 8, simply move on to the next input line.
                    if (nameNum >= 0)
                    {
                        int num = 0;
                        switch (nameNum)
                        {
                            // An ags line is split into two outputs, each prefixed by the time:
                            // fields 2 to 4 go to acc and fields 5 to 7 to gyr. For example,
                            // 'ags,1000,1,2,3,4,5,6' writes '1000,1,2,3' and '1000,4,5,6'.
                            case 0:
                                line = val[1];
                                for (int i = 2; i < 5; i++)
                                {
                                    line = line + "," + val[i];
                                }
                                writeValidDataFlag[0] = true;
                                writer[0].WriteLine(line);

                                line = val[1];
                                for (int i = 5; i < 8; i++)
                                {
                                    line = line + "," + val[i];
                                }
                                writeValidDataFlag[1] = true;
                                writer[1].WriteLine(line);
                                continue;
                            case 1:
                                num = 2;
                                line = val[1];
                                for (int i = 2; i < val.Length; i++)
                                {
                                    line = line + "," + val[i];
                                }
                                writeValidDataFlag[num] = true;
                                writer[num].WriteLine(line);
                                continue;
                            // Both pressure kinds share one pair of outputs: field 2 goes to pres
                            // (index 3) and field 3 to temp (index 4). Fields after 3 are not
                            // written.
                            case 2:
                            case 6:
                                num = 3;
                                line = val[1] + "," + val[2];
                                writeValidDataFlag[num] = true;
                                writer[num].WriteLine(line);
                                line = val[1] + "," + val[3];
                                writeValidDataFlag[4] = true;
                                writer[4].WriteLine(line);
                                continue;
                            case 3:
                                num = 5;

                                line = val[1];
                                for (int i = 2; i < val.Length; i++)
                                {
                                    line = line + "," + val[i];
                                }
                                writeValidDataFlag[num] = true;
                                writer[num].WriteLine(line);
                                continue;
                            // ext data lines with 18 or more fields skip fields 2 to 5 and keep
                            // the rest, while shorter lines keep every field from 2 on. The header
                            // chosen on the first such line is written once, just before that
                            // line's data.
                            case 4:
                                num = 6;
                                line = val[1];
                                
                                if (val.Count() >= 18)
                                {
                                    if (bADFirst)
                                    {
                                        writer[num].WriteLine(headerAD[0]);
                                    }
                                    for (int i = 6; i < val.Length; i++)
                                    {
                                        line = line + "," + val[i];
                                    }

                                }
                                else
                                {
                                    if (bADFirst)
                                    {
                                        writer[num].WriteLine(header[num]);
                                    }
                                    for (int i = 2; i < val.Length; i++)
                                    {
                                        line = line + "," + val[i];
                                    }
                                }
                                writeValidDataFlag[num] = true;
                                writer[num].WriteLine(line);
                                bADFirst = false;
                                continue;
                            case 5:
                                num = 7;
                                line = val[1];
                                for (int i = 2; i < val.Length; i++)
                                {
                                    line = line + "," + val[i];
                                }
                                writeValidDataFlag[num] = true;
                                writer[num].WriteLine(line);
                                continue;
                            // When no filter flag is set, the ead fields pass through unchanged
                            // from field 2 on. Otherwise exactly four values from fields 2 to 5
                            // are written, each filtered or raw per its flag, and any later fields
                            // are dropped.
                            case 7:
                                num = 8;
                                line = val[1];

                                bool bUse = false;
                                //フィルタ設定確認
                                for (int i = 0; i < 4; i++)
                                {
                                    if (bCalcFilter[i])
                                    {
                                        bUse = true;
                                        break;
                                    }
                                }
                                if (bUse)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        // Filters each channel the same way as the other methods,
                                        // updating currentoffset in place so the next ead line
                                        // continues from it.
                                        int adFilter = int.Parse(val[i + 2]);
                                        double newOffset = 0;
                                        double filterResult = 0;
                                        if (bCalcFilter[i])
                                        {
                                            //フィルタ演算
                                            filterObj.dccF(currentoffset[i], T_TIME, adFilter, ref filterResult, ref newOffset);
                                            adFilter = (int)filterResult;
                                            currentoffset[i] = newOffset;
                                        }
                                        line = line + "," + adFilter.ToString();
                                    }
                                }
                                else
                                {
                                    for (int i = 2; i < val.Length; i++)
                                    {
                                        line = line + "," + val[i];
                                    }
                                }

                                writeValidDataFlag[num] = true;
                                writer[num].WriteLine(line);
                                continue;
                            // A qags line feeds three outputs: the Euler angles go to euler (index
                            // 9), fields 6 to 8 go to acc (index 0) and fields 9 to 11 go to gyr
                            // (index 1). As a result, the acc and gyr files can interleave samples
                            // from ags and qags lines.
                            case 8:
                                {
                                    num = 9;
                                    line = val[1];//time
                                    QuaternionLibWrapper.WrapperQuaternion quat = new QuaternionLibWrapper.WrapperQuaternion();
                                    QuaternionLibWrapper.WrapperEulerAngles rpy;
                                    QuaternionLibWrapper.Wrapper wrapper = new QuaternionLibWrapper.Wrapper();

                                    quat.w = int.Parse(val[2]);
                                    quat.x = int.Parse(val[3]);
                                    quat.y = int.Parse(val[4]);
                                    quat.z = int.Parse(val[5]);

                                    double norm = Math.Sqrt(quat.w * quat.w + quat.x * quat.x + quat.y * quat.y + quat.z * quat.z);
                                    float normalize;
                                    if (norm == 0) normalize = 1;
                                    else normalize = 1 / ((float)norm);
                                    quat.w *= normalize;
                                    quat.x *= normalize;
                                    quat.y *= normalize;
                                    quat.z *= normalize;
                                    rpy = wrapper.WrapperConvertQuaternionToEulerAngle(quat);
                                    pitch = -rpy.pitch * 180 / kPi;
                                    yaw = -rpy.heading * 180 / kPi;
                                    roll = rpy.bank * 180 / kPi;
                                    //for each Quaterion-axis defect, Sensor Euler angle should be corrected.
                                    if (quat.x <= -THRESHOLD_QUAT && quat.w >= 0.0)//Quaternion-X-Axis Defect(+)
                                    {
                                        pitch = 180.0f - pitch;
                                        yaw -= 180.0f;
                                        roll -= 180.0f;
                                    }
                                    else if (quat.x <= -THRESHOLD_QUAT && quat.w <= 0.0)	//Quaternion-X-Axis Defect(-)
                                    {
                                        pitch = -180.0f - pitch;
                                        yaw -= 180.0f;
                                        roll -= 180.0f;
                                    }
                                    else if (quat.x >= THRESHOLD_QUAT && quat.w <= 0.0)//Quaternion-X-Axis Defect(-)
                                    {
                                        pitch = 180.0f - pitch;
                                        yaw -= 180.0f;
                                        roll -= 180.0f;
                                    }
                                    else if (quat.x >= THRESHOLD_QUAT && quat.w >= 0.0)	//Quaternion-X-Axis Defect(+)
                                    {
                                        pitch = -180.0f - pitch;
                                        yaw -= 180.0f;
                                        roll -= 180.0f;
                                    }
                                    if (yaw > 180.0f)
                                    {
                                        yaw -= 360.0f;
                                    }
                                    else if (yaw < -180.0f)
                                    {
                                        yaw += 360.0f;
                                    }
                                    if (roll > 180.0f)
                                    {
                                        roll -= 360.0f;
                                    }
                                    else if (roll < -180.0f)
                                    {
                                        roll += 360.0f;
                                    }

                                    line = line + "," + pitch.ToString(" ##0.00;-##0.00")
                                                + "," + yaw.ToString(" ##0.00;-##0.00")
                                                + "," + roll.ToString(" ##0.00;-##0.00");
                                    writeValidDataFlag[num] = true;
                                    writer[num].WriteLine(line);
                                    
                                    line = val[1];
                                    for (int i = 6; i < 9; i++)
                                    {
                                        line = line + "," + val[i];
                                    }
                                    writeValidDataFlag[0] = true;
                                    writer[0].WriteLine(line);

                                    line = val[1];
                                    for (int i = 9; i < 12; i++)
                                    {
                                        line = line + "," + val[i];
                                    }
                                    writeValidDataFlag[1] = true;
                                    writer[1].WriteLine(line);
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
                // As in loadAndSepType, outputs that never received a data line are deleted after
                // closing. For edata, this also covers a file that never got its header.
                for (int num = 0; num < 10; num++)
                {
                    writer[num].Close();

                    if (writeValidDataFlag[num] == false)
                    {
                        File.Delete(writefileNameArray[num]);
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("処理中にエラーが発生しました．\n[{0}]\n({1})", filename, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
