/*
 * Holds XML namespace URIs, as string constants, for the server command, recorder command and
 * recorder status services.
 */
namespace VideoOS.Web.Services {
    internal class Namespaces {
        public const string ServerCommandService = "http://videoos.net/2/XProtectCSServerCommand";
        public const string RecorderCommandService = "http://videoos.net/2/XProtectCSRecorderCommand";
        public const string RecorderStatusService2 = "http://videoos.net/2/XProtectCSRecorderStatus2";
    }

}
