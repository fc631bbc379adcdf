/*
 * A custom join configuration that can be copied and saved as XML. Its file path joins the folder
 * of the repository cached under its kind's name with its configuration name, passed through
 * FixFileNameValid.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ElveVio.Repository.Configuration;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Utilities;
using ElveVio.Utilities.XmlExtentions;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    // A stored custom join configuration: "<ConfigurationName>.xml" in the repository folder of its kind.
    public class CustomJoinVm : CustomConnectionBaseBase, IXmlConfiguration, IXmlConfigurationWithPersistance<CustomJoinVm>
    {
        public string GUID { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// Defaults to Header, the first member of CustomJoinKind.
        /// </summary>
        public CustomJoinTypeIdentity Identity { get; set; } = new CustomJoinTypeIdentity();

        public CustomJoinVm Copy()
        {
            return this.CopyThroughXml();
        }

        public void Persist()
        {
            // For example, kind Sill and name "A" give A.xml in the Sill repository's folder.
            this.SerializeXmlFile(Path.Combine(CachedCustomJoinVmRepository.GetCachedRepository(Identity.Kind.ToString()).GetPath(), ConfigurationName.FixFileNameValid() + ".xml"));
        }
    }
}
