namespace BTLxXml_11 {
    using System.Xml.Serialization;
    
    
    public partial class LayoutGroup : X3DNode {
    }
}
