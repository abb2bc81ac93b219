namespace VelteLix
{
    /// <summary>
    /// A place found by a place search. The app keeps it and reads nothing from it.
    /// </summary>
    public class RadarPlace
    {
    }
}
