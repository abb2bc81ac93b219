using System;

namespace OBDATEC.Mobile.CX.Util
{
    /// <summary>
    /// The system clock.
    /// </summary>
    public class NowTimeFetcher : INowTimeFetcher
    {
        public DateTime Now => DateTime.Now;

        public DateTime UtcNow => DateTime.UtcNow;
    }
}
