/*
 * Measures elapsed time in seconds with the Windows high-resolution performance counter. Start
 * records the counter value. State reads the counter again and returns the seconds since Start
 * without stopping the measurement. Finish does the same and clears Running.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarlaTo.Util
{
    /// <summary>
    /// Структура для измерения производительности
    /// </summary>
    public struct PerfCounter
    {
        public const double BarcodeScannerTotalMaxDelay = 0.5;
        public const double BarcodeScannerKeyPressMaxDelay = 0.05;
        #region Измерение производительности
        private long start;
        private long finish;
        private long freq;
        private bool running;

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(
            ref long performanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(ref long frequency);

        public bool Running { get { return running; } }

        /// <summary>
        /// Because PerfCounter is a struct, a copy made after Start keeps its own start value.
        /// Start and Finish must be called on the same variable.
        /// </summary>
        public void Start()
        {
            running = true;
            QueryPerformanceCounter(ref start);
        }

        public double Finish()
        {
            double ret = State();
            running = false;
            return ret;
        }

        /// <summary>
        /// Converts counter ticks to seconds. Example: start 1,000,000, finish 1,500,000 and a
        /// frequency of 10,000,000 ticks per second give 0.05 seconds.
        /// </summary>
        public double State()
        {
            QueryPerformanceCounter(ref finish);
            QueryPerformanceFrequency(ref freq);
            return (double)(finish - start) / (double)freq;
        }
        #endregion        
    }
}
