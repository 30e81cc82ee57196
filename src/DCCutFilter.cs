/*
 * Removes a drifting offset by tracking it as an exponential average, and the caller passes
 * newOffset back as curOffset on the next call. With offset 0, timeParameter 0.1 and addData 10,
 * newOffset is 1 and result is 9.
 */
using System;

namespace DataConverter
{
    public class DCCutFilter
    {
        public static bool DccFilter(double curOffset, double timeParameter, double addData, ref double result, ref double newOffset)
        {
            try
            {
                newOffset = curOffset + (addData - curOffset) * timeParameter;
                result = addData - newOffset;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
