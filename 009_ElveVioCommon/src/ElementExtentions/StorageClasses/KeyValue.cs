namespace ElveVio.ElementExtentions.StorageClasses
{
    // A key with its value as stored on an element (ElementAndKeyValue); no member is read yet.
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
