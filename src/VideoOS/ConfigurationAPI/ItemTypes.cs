using System.Runtime.Serialization;

namespace VideoOS.ConfigurationAPI
{
    ///<summary>
    /// Marker for the polymorph item types of a <see cref="ConfigurationItem"/> (its ItemType);
    /// registered as a known type of the ConfigurationItem data contract.
    ///</summary>
    [DataContract]
    public class ItemTypes
    {
    }
}
