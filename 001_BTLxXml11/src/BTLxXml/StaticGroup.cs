namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    public partial class StaticGroup : X3DChildNode {
    }
}
