/*
 * Implements a biquad high-pass filter whose whole state is one caller-owned array of at least
 * DATA_LENGTH doubles. Slots 0 to 2 hold the denominator coefficients, 3 to 5 the numerator
 * coefficients, 6 and 7 the last two inputs, and 8 and 9 the last two outputs. setupHPF fills the
 * coefficients and clears the history, then HPF processes one sample per call. An array that is
 * too short makes either method return false.
 */
using System;

namespace DataConverter
{
    public class RFilter
    {
        public const int DATA_LENGTH = 10;        

        public bool setupHPF(ref double[] data, double cutoffFreq, double samplingRate)
        {
            bool ret = true;
            try
            {
                // Zeroing clears the input and output history, so a re-initialised filter starts
                // from rest.
                for (int i = 0; i < DATA_LENGTH; i++)
                {
                    data[i] = 0;
                }
                data[0] = data[3] = 1.0;

                // グラフィック・イコライザ設定用
                //      ダンパー係数を最適になるように、ルート２分の１を設定します
                double gqk = 1.0/Math.Sqrt(2.0);

                // HPFの計算
                //    カットオフ周波数の１ラジアンを算出
                double rkc= 2*Math.PI*cutoffFreq/samplingRate;
                //      ダンパー係数、カットオフ周波数などからα0を求めます
                double alfa0= Math.Sin(rkc)/(2.0*gqk);

                // Fa(z) = A0 * z^2 - A1*z + A2
                data[0] = 1.0 + alfa0;
                // With cutoff 1000 and sampling 8000, rkc is π/4 and alfa0 is 0.5, giving A0 1.5,
                // A1 -1.414, A2 0.5, B0 0.854, B1 -1.707 and B2 0.854.
                data[1] = -2.0*Math.Cos(rkc);
                data[2] = 1.0 - alfa0;

                // Fb(z) = B0*z^2 +B1*z + B2
                data[3] = (1.0+Math.Cos(rkc))/2.0;
                data[4] = -1.0*(1.0+Math.Cos(rkc));
                data[5] = (1.0+Math.Cos(rkc))/2.0;

            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        public bool HPF(ref double[] data, double signal, ref double result)
        {
            bool ret = true;
            try
            {
                // フィルタ処理の計算
                double output = (data[3] / data[0]) * (signal)
                               + (data[4] / data[0]) * (data[6])
                               + (data[5] / data[0]) * (data[7])
                               - (data[1] / data[0]) * (data[8])
                               - (data[2] / data[0]) * (data[9]);
                // 内部記憶変数の更新
                data[7] = data[6];
                // The order matters: data[7] must take the old data[6] before the new signal
                // overwrites it, and data[9] must likewise take data[8] before the new output is
                // stored.
                data[6] = signal;
                data[9] = data[8];
                data[8] = output;
                // フィルタ出力値を返します
                result = output;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
    }
}
