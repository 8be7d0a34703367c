namespace VideoOS.ConfigurationAPI.Properties {
    internal abstract class AssemblyInfo {
        public const string Major = "12";

        public const string Minor = "2";

        public const string Revision = "1";

        public const string Build = "1918";

        public const string BuildDate = "26-04-2018 11:29:59";

        public const string FileVersion = AssemblyInfo.Major + "." + AssemblyInfo.Minor + "." + AssemblyInfo.Revision + "." + AssemblyInfo.Build;

        public const string Description = "ConfigurationAPI Reference Component";

        public const string Comments = "";

        public const string Configuration = "Release";

        public const string FullDescription = "ConfigurationAPI Reference Component";
    }
}
