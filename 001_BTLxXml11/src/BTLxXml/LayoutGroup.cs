namespace BTLxXml {
    using System.Xml.Serialization;
    
    
    public partial class LayoutGroup : X3DNode {
    }
}
