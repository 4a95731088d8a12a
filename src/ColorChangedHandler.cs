/*
 * Declares the handler signature for events that carry a ColorChangeArgs.
 */
namespace TeamCalendar
{
    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
