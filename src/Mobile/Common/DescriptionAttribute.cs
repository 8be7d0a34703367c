using System.ComponentModel;
using System;

namespace VideoOS.Platform.Mobile.Common
{
    // This was found necessary to support platforms below iOS 6, in which DataContract required.
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute()
        {
            // create a new Default description attribute, with an empty description.
        }

        // create a new description attribute, with the supplied description
        public DescriptionAttribute(string description)
        {
            // The value stays null when the parameterless constructor is used.
            DescriptionValue = description;
        }

        // description as data
        protected string DescriptionValue { get; set; }

        // virtual description property - since it gets overriden in business class
        // you cannot get the description using typeDescriptor
        public virtual string Description
        {
            // Virtual so derived attributes can supply their own text.
            get { return DescriptionValue; }
        }
    }

}
