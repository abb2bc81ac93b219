/*
 * Holds free and total space, fixed at construction, and derives the free share as a whole-number
 * percentage.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class StorageInfo
    {
        public ulong FreeSpace { get; private set; }
        public ulong TotalSpace { get; private set; }

        public int SpaceAvailablePercent
        {
            get
            {
                if (TotalSpace > 0)
                    return (int)(((100 * FreeSpace) / TotalSpace));
                return 0;
            }
        }

        public StorageInfo(ulong freeSpace, ulong totalSpace)
        {
            FreeSpace = freeSpace;
            TotalSpace = totalSpace;
        }
    }
}
