using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BTLxXml {
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.7.3190.0"), DebuggerStepThrough, DesignerCategory("code"), Serializable, XmlInclude(typeof(X3DDamperNode)), XmlInclude(typeof(X3DChaserNode)), XmlType(Namespace = "http://www.design2machine.com")]
    public abstract partial class X3DFollowerNode : X3DChildNode { }
}
