/*
 * Exposes a second-order high-pass filter and a DC offset remover. The RFilter is static and
 * shared by all instances but holds no filter state: coefficients and history live in the caller's
 * array, so each signal needs its own array. cs_hpf_init must run before cs_hpf.
 */
namespace DataConverter
{
    public class CATRPFLib
    {
        private static RFilter filterObj;
        public  bool cs_hpf_init(ref double[] curPhaseData, double cutoffFreq, double samplingRate)
        {
            if (filterObj == null)
            {
                filterObj = new RFilter();
            }
            return filterObj.setupHPF(ref curPhaseData, cutoffFreq, samplingRate);
        }
        public  bool cs_hpf(ref double[] curPhaseData, double signal, ref double result)
        {
            if (filterObj == null)
            {
                return false;
            }
            return filterObj.HPF(ref curPhaseData, signal, ref result);
        }

        public bool dccF(double curOffset, double timeParameter, double addData, ref double result, ref double newOffset)
        {
            return DCCutFilter.DccFilter(curOffset, timeParameter, addData, ref result, ref newOffset);
        }
    }
}
