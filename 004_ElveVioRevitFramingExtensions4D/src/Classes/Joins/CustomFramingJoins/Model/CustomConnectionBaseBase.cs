using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ElveVio.Revit.WPFStyles.EventsHandlers.WeakAction;
using Prism.Events;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // A custom join: its name and the beams it is made of.
    public class CustomConnectionBaseBase
    {
        public string ConfigurationName { get; set; }
        public List<CustomJoinItemWithType> Items { get; set; } = new List<CustomJoinItemWithType>();
        // run when the list of stored configurations changes
        [XmlIgnore] public WeakAction RaiseConfigurationListChangedEvent { get; set; }
        [XmlIgnore] public IEventAggregator _eventAggregator;

        public int GetTotalBeamCount() => Items.Sum(x => x.JoinItemDefinition?.Count ?? 0);
    }
}
