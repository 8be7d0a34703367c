using System.Linq;
using System.Runtime.Serialization;

namespace VideoOS.ConfigurationAPI
{
    /// <summary>
    /// MethodInfo that goes along with ConfigurationItem.
    /// Describes the methods that can be invoked on a ConfigurationItem.
    /// </summary>
    [DataContract]
    public class MethodInfo
    {
        /// <summary>
        /// Simple constructor for serialization purposes.
        /// </summary>
        public MethodInfo()
        {
        }

        /// <summary>
        /// Construct a MethodInfo with MethodId and DisplayName.
        /// </summary>
        /// <param name="methodId"></param>
        /// <param name="displayName"></param>
        public MethodInfo(string methodId, string displayName)
        {
            MethodId = methodId;
            DisplayName = displayName;
        }
        /// <summary>
        /// The MethodId of this Method. To get all Methods use the ConfigApiClient.GetMethods method with passing in the methodId of this method.
        /// </summary>
        [DataMember]
        public string MethodId { get; set; }
        /// <summary>
        /// The display name of this Method. Use the DisplayName or BitMap for displaying in the client.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }
        /// <summary>
        /// The translation id for the text.
        /// </summary>
        [DataMember]
        public string TranslationId { get; set; }
        /// <summary>
        /// The bitmap representing this method (.png image is read from disk and converted to byte array).
        /// </summary>
        [DataMember]
        public byte[] Bitmap { get; set; }
    }
}
