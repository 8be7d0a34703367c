/*
 * Holds build and product metadata as internal string constants on an abstract, internal class, so
 * the values are only reachable by name from within this assembly and are fixed at compile time.
 */
using System;
using System.Reflection;

namespace VideoOS.Platform.Properties
{
    abstract class AssemblyInfo
    {
        internal const string Major = "12";
        internal const string Minor = "2";
        internal const string Build = "8886";
        internal const string Revision = "1";
        internal const string BuildDate = "01-05-2018 12:38:33";
        /// <summary>
        /// Version and FileVersion repeat the four parts above joined by dots, while
        /// AssemblyVersion is a separate literal that does not follow them.
        /// </summary>
        internal const string Version = "12.2.8886.1";
        internal const string FileVersion = "12.2.8886.1";
        internal const string AssemblyVersion = "1.0.0.0";
        internal const string CompanyName = "";
        internal const string Copyright = "Copyright © Northwind Vision. All rights reserved";
        internal const string Trademark = "";
        internal const string ProductName = "VideoOS";
        internal const string Description = "MIP Reference Component";
        internal const string Comments = "";

        internal const string Configuration = "Release";
        internal const string FullDescription = "MIP Reference Component";

    }
}
