/*
 * Sixteen named color schemes a schedule resource can use. Values run from zero in declaration
 * order, so Grape is the default.
 */
namespace Infragistics.Scheduler.Data
{
    public enum ScheduleResourceColorScheme
    {
        Grape,
        Fuchsia,
        Pumpkin,
        Leafy,
        Skye,
        Chocolate,
        Lime,
        Sunflower,
        Teal,
        Indigo,
        Strawberry,
        Green,
        Red,
        CornflowerBlue,
        HotPink,
        Blue,
    }
}
