using System.Collections.Generic;

namespace VideoOS.Platform.Util.ToolkitXmlProviders
{
    /// <summary>
    /// Contains converter methods from Kind to string needed by the XML.
    /// </summary>
    public static class ToMediaConverter 
    {
        /// <summary>
        /// Converts the item Kind to the media string needed by the toolkit XML, video, audio or metadata
        /// For all other kinds an exception is thrown.
        /// </summary>
        /// <param name="item">Item containing kind.</param>
        /// <returns>media value</returns>
        public static string ToMedia(this Item item) {
            // A null item is dereferenced here, so it throws a NullReferenceException instead of
            // the MIPException below.
            return ToMedia(item.FQID);
        }

        /// <summary>
        /// <see cref="ToMedia(Item)"/>
        /// </summary>
        /// <param name="fqid">Fully qualified item identifier containing kind</param>
        /// <returns>media value</returns>
        public static string ToMedia(this FQID fqid)
        {
            return ToMedia(fqid.Kind);
        }

        /// <summary>
        /// <see cref="ToMedia(Item)"/>
        /// </summary>
        /// <param name="kind"></param>
        /// <returns>media value</returns>
        public static string ToMedia(this System.Guid kind)
        {
            // Only cameras, microphones, speakers and metadata have a media string. Microphones
            // and speakers both map to "AUDIO". Any other kind throws, so callers must pass only
            // these kinds.
            if (kind == Kind.Camera)
                return "VIDEO";
            if (kind == Kind.Microphone || kind == Kind.Speaker)
                return "AUDIO";
            if (kind == Kind.Metadata)
                return "METADATA";
            throw new MIPException("Toolkit: Unknown media type");
        }

    }

    /// <summary>
    /// Parameterss (ToolkitTypes and ToolkitProviders enums) needed in the builder and configuration methods of the toolkit xml providers.
    /// </summary>
    public static class ToolkitParams
    {
        /// <summary>
        /// Represents unknown value of ToolkitTypes
        /// </summary>
        public const string Unknown = "unknown";

        /// <summary>
        /// Names of the toolkit types
        /// </summary>
        public static readonly Dictionary<ToolkitTypes, string> ToolkitTypesNames = new Dictionary<ToolkitTypes, string>
                                                                                        {
                                                                                            {ToolkitTypes.Unknown, Unknown},
                                                                                            {ToolkitTypes.Source, "source"},
                                                                                            {ToolkitTypes.Export, "export"},
                                                                                            {ToolkitTypes.Generic, "generic"}
                                                                                        };

        /// <summary>
        /// Names of the toolkit providers
        /// </summary>
        public static readonly Dictionary<ToolkitProviders, string> ToolkitProvidersNames = new Dictionary<ToolkitProviders, string>
                                                                                                {
                                                                                                    {ToolkitProviders.Unknown, Unknown},
                                                                                                    {ToolkitProviders.IsSource, "is"},
                                                                                                    {ToolkitProviders.IsSourceArcus, "msp"},
                                                                                                    {ToolkitProviders.Fork, "mfork"},
                                                                                                    {ToolkitProviders.MediaProcessing, "mmp"},
                                                                                                    {ToolkitProviders.MetaData, "mtd"},
                                                                                                    {ToolkitProviders.Media025, "mm025"},
                                                                                                    {ToolkitProviders.MediaServer, "mpms"},

                                                                                                };

        /// <summary>
        /// A value missing from the table returns "unknown" rather than throwing. A new enum member
        /// without a table entry therefore comes out as "unknown".
        /// </summary>
        private static string FindName<T>(T key, Dictionary<T, string> dictionary)
        {
            if (dictionary.ContainsKey(key))
                return dictionary[key];
            return Unknown;
        }

        /// <summary>
        /// Converts the toolkit type to string args
        /// </summary>
        /// <param name="toolkitTypes">toolkit type</param>
        /// <returns>type string</returns>
        public static string NameFromTypes(ToolkitTypes toolkitTypes)
        {
            // The text returned here comes straight from ToolkitTypesNames, so editing that table
            // changes the string written for the type.
            return FindName<ToolkitTypes>(toolkitTypes, ToolkitTypesNames);
        }

        /// <summary>
        /// Converts the toolkit provider type to string args
        /// </summary>
        /// <param name="toolkitProviders">toolkit provider types</param>
        /// <returns>type string</returns>
        public static string NameFromProviders(ToolkitProviders toolkitProviders)
        {
            // The provider strings are short codes such as "mpms" for MediaServer. Editing
            // ToolkitProvidersNames changes the string returned here.
            return FindName<ToolkitProviders>(toolkitProviders, ToolkitProvidersNames);
        }

   }
}
