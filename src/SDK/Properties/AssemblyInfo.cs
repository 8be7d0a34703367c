namespace VideoOS.Platform.SDK.Properties
{
	/// <summary>
	/// Summary description for AssemblyInfo.
	/// </summary>
	public abstract class AssemblyInfo
	{
		internal const string Major = "12";
		internal const string Minor = "2";
		internal const string Build = "13338";
		internal const string Revision = "1";
		internal const string BuildDate = "03-05-2018 13:04:00";
		public const string Version = Major + "." + Minor + "." + Build + "." + Revision;
		public const string FileVersion = Version;
		public const string AssemblyVersion = "1.0.0.0";
		public const string VersionYear = "2018";
		public const string CompanyName = "";
		public const string Copyright = @"Copyright © Calbevia Systems A/S. All rights reserved";
		public const string Trademark = "";
		public const string ProductName = "VideoOS";
		public const string Description = "MIPSDK .Net Component Library";
		public const string Comments = "";
		public const string Configuration = "Release";
		public const string FullDescription = "MIPSDK .Net Component Library";
	}
}
