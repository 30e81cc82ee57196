using System;

namespace QuaternionLibrary
{
    /// <summary>
    /// クオータニオン→オイラー角変換
    /// q = qY(heading) * qX(pitch) * qZ(bank) の順で合成された単位クオータニオンを分解します。
    /// 角度はラジアン、pitch は ±π/2、heading と bank は ±π の範囲です。
    /// </summary>
    public static class EulerAngleConverter
    {
        public static void ConvertQuaternionToEulerAngle(float w, float x, float y, float z,
            out float heading, out float pitch, out float bank)
        {
            // 回転行列の第2行第3列から sin(pitch) を求めます
            double sinPitch = -2.0 * (y * z - w * x);
            if (Math.Abs(sinPitch) >= 0.9999)
            {
                // ジンバルロック: bank を0とし、回転を heading にまとめます
                pitch = (float)(Math.PI / 2.0 * Math.Sign(sinPitch));
                heading = (float)Math.Atan2(-2.0 * (x * z - w * y), 1.0 - 2.0 * (y * y + z * z));
                bank = 0.0f;
            }
            else
            {
                pitch = (float)Math.Asin(sinPitch);
                heading = (float)Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
                bank = (float)Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
            }
        }
    }
}
