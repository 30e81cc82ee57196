/*
 * Checks that the high-pass filter refuses to run before initialisation and decays a constant
 * input to zero. It then checks Wrapper's quaternion-to-Euler conversion for a plain turn about Y
 * and for a gimbal-locked pose.
 */
using System;
using QuaternionLibWrapper;
using Xunit;

namespace DataConverter.Tests
{
    public class FilterTests
    {
        [Fact]
        public void HighPassFilter_NeedsInitThenRemovesAConstantInput()
        {
            CATRPFLib lib = new CATRPFLib();
            double[] state = new double[RFilter.DATA_LENGTH];
            double result = 0;

            Assert.False(lib.cs_hpf(ref state, 1000, ref result));

            Assert.True(lib.cs_hpf_init(ref state, 1.0, 100.0));
            Assert.True(lib.cs_hpf(ref state, 1000, ref result));
            double first = result;
            for (int i = 0; i < 500; i++)
            {
                lib.cs_hpf(ref state, 1000, ref result);
            }
            // A constant 1000 passes almost whole at first, then after 500 more samples the output
            // is within 1 of zero.
            Assert.InRange(first, 900, 1000);
            Assert.InRange(Math.Abs(result), 0, 1);
        }

        [Fact]
        public void QuaternionConversion_TurnAboutYIsHeadingAndGimbalLockPutsTurnInHeading()
        {
            Wrapper wrapper = new Wrapper();
            float c15 = (float)Math.Cos(Math.PI / 12), s15 = (float)Math.Sin(Math.PI / 12);

            // -2(yz - wx) is 0 here, so heading = atan2(2·c15·s15, 1 - 2·s15²) = atan2(sin 30°,
            // cos 30°) = π/6.
            WrapperEulerAngles aboutY = wrapper.WrapperConvertQuaternionToEulerAngle(new WrapperQuaternion { w = c15, y = s15 });
            Assert.Equal(Math.PI / 6, aboutY.heading, 4);
            Assert.Equal(0.0, aboutY.pitch, 4);
            Assert.Equal(0.0, aboutY.bank, 4);

            // 90° about X, then 30° about Y before it: pitch locks at π/2
            float c45 = (float)Math.Cos(Math.PI / 4);
            // Here -2(yz - wx) = 1, so the lock branch sets pitch π/2 and bank 0, and heading is
            // again atan2(sin 30°, cos 30°) = π/6.
            WrapperQuaternion locked = new WrapperQuaternion { w = c15 * c45, x = c15 * c45, y = s15 * c45, z = -s15 * c45 };
            WrapperEulerAngles lockedAngles = wrapper.WrapperConvertQuaternionToEulerAngle(locked);
            Assert.Equal(Math.PI / 2, lockedAngles.pitch, 4);
            Assert.Equal(Math.PI / 6, lockedAngles.heading, 4);
            Assert.Equal(0.0, lockedAngles.bank, 4);
        }
    }
}
