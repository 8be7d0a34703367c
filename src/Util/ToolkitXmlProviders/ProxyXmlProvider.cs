using System;
using System.Reflection;
using System.Xml;

namespace VideoOS.Platform.Util.ToolkitXmlProviders
{
    /// <summary>
    /// Wraps an inner toolkit xml provider and passes all calls through to it.
    /// </summary>
    public class ProxyXmlProvider : BaseToolkitXmlProvider
    {
        private readonly BaseToolkitXmlProvider _inner;

        /// <summary>
        /// Create ProxyXmlProvider
        /// </summary>
        /// <param name="inner">Create ProxyXmlProvider for inner</param>
        public ProxyXmlProvider(BaseToolkitXmlProvider inner)
        {
            // The null check runs after the assignment, but it still throws before construction
            // completes, so every member below can use _inner without checking it.
            _inner = inner;
            if (_inner == null) throw new ArgumentNullMIPException("ProxyXmlProvider should be initialized with valid instance of BaseToolkitXmlProvider");
        }

        /// <summary>
        /// Get the toolkit provider type, pass through inner object
        /// </summary>
        public override ToolkitProviders ToolkitProvider
        {
            get { return _inner.ToolkitProvider; }
        }

        /// <summary>
        /// Get the toolkit type, pass through inner object
        /// </summary>
        public override ToolkitTypes ToolkitType
        {
            get { return _inner.ToolkitType; }
        }

        /// <summary>
        /// Writes the start of the transformation part of the XML.
        /// Call inner provider method with the same name, using reflection
        /// </summary>
        /// <param name="xw">XmlWriter</param>
        protected override void WriteTransformationStart(XmlWriter xw)
        {
            CallInnerMethod("WriteTransformationStart", new object[] {xw});
        }

        /// <summary>
        /// Writes the end of the transformation part of the XML.
        /// Call inner provider method with the same name, using reflection
        /// </summary>
        /// <param name="xw">XmlWriter</param>
        protected override void WriteTransformationEnd(XmlWriter xw)
        {
            CallInnerMethod("WriteTransformationEnd", new object[] {xw});
        }

        /// <summary>
        /// Reflection is needed because these two write methods are protected, and C# does not
        /// allow calling a protected member through a BaseToolkitXmlProvider reference. NonPublic
        /// lets the lookup find them. If the inner type has no method with that name, nothing is
        /// called and no XML is written.
        /// </summary>
        private void CallInnerMethod(string methodName, object[] parameters)
        {
            MethodInfo writeTransformationStart = _inner.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (null != writeTransformationStart)
                writeTransformationStart.Invoke(_inner, parameters);
        }

        /// <summary>
        /// Calls the inner provider instance. Needed so the builder can call the settings view
        /// </summary>
        /// <param name="configurationUpdater"></param>
        public override void UpdateConfiguration(Action<string, string> configurationUpdater)
        {
            _inner.UpdateConfiguration(configurationUpdater);
        }
    }
}
