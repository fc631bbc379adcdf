using System.ComponentModel;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // What the join's screen shows besides its definition; tells the screen when to re-read it.
    public class CustomConnectionBaseUiData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
