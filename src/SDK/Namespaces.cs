// Namespaces that files name in their usings; the types that are used from them live beside this note.
namespace VideoOS.Platform.SDK.Utility { }
namespace VideoOS.Platform.SDK.Export { }
namespace VideoOS.Platform.SDK.Media { }
namespace VideoOS.Platform.DashBoard { }
namespace VideoOS.Platform.MessageBoard { }
namespace VideoOS.Platform.Config { }
