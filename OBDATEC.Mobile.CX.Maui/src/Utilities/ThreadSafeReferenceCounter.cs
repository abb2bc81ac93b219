/*
 * A lock-guarded counter that never goes below zero. FirstTime is true only for the increment that
 * takes the count from 0 to 1, and LastTime is true whenever a decrement leaves it at 0.
 */
using System;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class ThreadSafeReferenceCounter
    {
        private Object lockable = new object();
        private int count;

        public int Count
        {
            get
            {
                lock (lockable)
                {
                    return count;
                }
            }
        }

        public int IncrementCount(int amount)
        {
            int retVal;
            lock (lockable)
            {
                var newCount = count + amount;
                // Clamped at zero, so a count of 1 changed by -3 becomes 0, not -2.
                count = Math.Max(newCount, 0);
                retVal = count;
            }
            return retVal;
        }

        public int IncrementCount()
        {
            return IncrementCount(1);
        }

        public int DecrementCount()
        {
            return IncrementCount(-1);
        }

        public bool FirstTime()
        {
            return IncrementCount() == 1;
        }

        public bool LastTime()
        {
            // Also true when the count was already 0, because the clamped decrement stays at 0.
            return DecrementCount() == 0;
        }

        public void ResetCounter()
        {
            lock (lockable)
            {
                count = 0;
            }
        }
    }
}
