namespace BTLxXml_11 {
    using System.Xml.Serialization;
    
    
    public partial class StaticGroup : X3DChildNode {
    }
}
