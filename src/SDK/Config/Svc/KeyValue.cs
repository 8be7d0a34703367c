/*
 * Mutable key and value string pair, filled from an IKeyValue or left empty by the parameterless
 * constructor.
 */
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config.Svc
{
    public class KeyValue
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public KeyValue(IKeyValue keyValue)
        {
            Key = keyValue.Key;
            Value = keyValue.Value;
        }

        public KeyValue()
        {

        }
    }
}
