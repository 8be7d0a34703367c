/*
 * Holds one key and value pair as settable object properties for IDictionaryEntry.
 */
namespace VideoOS.Common.Proxy.Server.WCF
{
    public class DictionaryEntry : VideoOS.Platform.SDK.Interface.IDictionaryEntry
    {
        public object Key
        {
            get;
            set;
        }

        public object Value
        {
            get;
            set;
        }
    }

}
