using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// This task applies a text message and a layout.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ApplyTextAndLayoutServerTask : ServerTask
    {
        /// <summary>
        /// Only the folder methods and subclasses in this assembly create this task, passing the
        /// wrapper returned by the server for the method call.
        /// </summary>
        internal ApplyTextAndLayoutServerTask(ConfigurationApiItemWrapper paramWrapper) : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute this task, parameterized with the values stored in the properties.
        /// </summary>
        public ServerTask Execute()
        {
            // Each call asks the server to run the method with the values currently stored on this
            // wrapper, so set TextMessage, BeginPosition and LayoutPath first.
            ConfigurationApiItemWrapper wrapper = Wrapper.ExecuteMethod("ApplyTextAndLayout");
            return new ServerTask(wrapper);
        }
        /// <summary>
        /// The message text.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string TextMessage
        {
            get { return Wrapper.GetPropertyValue("TextMessage"); }
            set
            {
                Wrapper.SetPropertyValue("TextMessage", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The start position for the message.
        /// <para>Returns 0 (zero) if no valid value is stored.</para>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int BeginPosition
        {
            // The getter uses the current culture while the setter writes invariant text; for
            // plain integers both forms match, e.g. 12 reads back as 12.
            get
            {
                var x = Wrapper.GetPropertyValue("BeginPosition");
                int res;
                // A missing or non-numeric value reads as 0, so 0 cannot be told apart from "not
                // set".
                if (int.TryParse(x, out res))
                    return res;
                return 0;
            }
            set
            {
                // Invariant culture keeps the stored text the same on every client, whatever its
                // regional settings.
                Wrapper.SetPropertyValue("BeginPosition", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// The path of the layout the message is shown on.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string LayoutPath
        {
            get { return Wrapper.GetPropertyValue("LayoutPath"); }
            set
            {
                Wrapper.SetPropertyValue("LayoutPath", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
