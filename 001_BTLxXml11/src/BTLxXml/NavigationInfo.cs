using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace BTLxXml {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class NavigationInfo :X3DBindableNode {
        private string _avatarSize;

        private bool _headlight;

        private float _speed;

        private double _transitionTime;

        private List<string> _transitionType;

        private List<string> _type;

        private float _visibilityLimit;

        private string _containerField;

        public NavigationInfo()        {
            _type = new List<string>();
            _transitionType = new List<string>();
            _avatarSize = "0.25 1.6 0.75";
            _headlight = true;
            _speed = 1F;
            _transitionTime = 1D;
            _transitionType = new List<string>() { "\"LINEAR\"" };
            _type = new List<string>() { "\"EXAMINE\"", "\"ANY\"" };
            _visibilityLimit = 0F;
            _containerField = "children";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0.25 1.6 0.75")]
        public string avatarSize {
            get {
                return _avatarSize;
            }
            set {
                _avatarSize = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool headlight {
            get {
                return _headlight;
            }
            set {
                _headlight = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
        public float speed {
            get {
                return _speed;
            }
            set {
                _speed = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1D)]
        public double transitionTime {
            get {
                return _transitionTime;
            }
            set {
                _transitionTime = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public List<string> transitionType {
            get {
                return _transitionType;
            }
            set {
                _transitionType = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public List<string> type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float visibilityLimit {
            get {
                return _visibilityLimit;
            }
            set {
                _visibilityLimit = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("children")]
        public string containerField {
            get {
                return _containerField;
            }
            set {
                _containerField = value;
            }
        }
    }
}
