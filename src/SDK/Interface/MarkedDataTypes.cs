/*
 * The values are distinct powers of two, so they can be combined as bit flags; for example, Alarm
 * | Bookmark gives 12.
 */
namespace VideoOS.Platform.SDK.Interface
{
    public static class MarkedDataTypes
    {
        public static int General = 1;
        public static int MarkedData = 2;
        public static int Alarm = 4;
        public static int Bookmark = 8;
    }
}
