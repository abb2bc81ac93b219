namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    /// <summary>
    /// The user every tracked entry is tagged with: a name and the device in use.
    /// </summary>
    public class TrackableUser
    {
        public TrackableUser(string name, string device)
        {
            Name = name;
            Device = device;
        }

        public string Name { get; }

        public string Device { get; }

        public override string ToString() => $"{Name} ({Device})";
    }
}
