/*
 * Adapts EulerAngleConverter to plain objects: the quaternion's w, x, y and z fields go in as
 * separate floats, and the three angles come back in a new WrapperEulerAngles.
 */
using QuaternionLibrary;

namespace QuaternionLibWrapper
{
    /// <summary>
    /// クオータニオン (w, x, y, z)
    /// </summary>
    public class WrapperQuaternion
    {
        public float w;
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// オイラー角 [rad]
    /// </summary>
    public class WrapperEulerAngles
    {
        public float heading;
        public float pitch;
        public float bank;
    }

    public class Wrapper
    {
        /// <summary>
        /// クオータニオンを QuaternionLibrary でオイラー角に変換します
        /// </summary>
        public WrapperEulerAngles WrapperConvertQuaternionToEulerAngle(WrapperQuaternion quat)
        {
            WrapperEulerAngles angles = new WrapperEulerAngles();
            // The out arguments write straight into the new object's public fields, so the angles
            // are in radians.
            EulerAngleConverter.ConvertQuaternionToEulerAngle(quat.w, quat.x, quat.y, quat.z,
                out angles.heading, out angles.pitch, out angles.bank);
            return angles;
        }
    }
}
