// XProtectExpert.cs and SystemConfigElements.cs import these proxy namespaces by name; the
// types they once held are not used there, so the namespaces are declared here, empty.

namespace VideoOS.Platform.SDK.Proxy.DeviceService
{
}

namespace VideoOS.Platform.SDK.Proxy.Management
{
}

namespace VideoOS.Platform.SDK.Proxy.ServerCommand
{
}
