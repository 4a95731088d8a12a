using System.Drawing;

namespace TeamCalendar
{
    /// <summary>
    /// Enumeration for what format colors should accept and output
    /// </summary>
    public enum ColorFormat
    {
        /// <summary>
        /// Accepts and idenitifes Colors according to their Name from the System.Drawing.KnownColor enumeration
        /// </summary>
        NamedColor,
        /// <summary>
        /// Accepts and idenitifies Colors according to their ARGB values.
        /// </summary>
        ARGBColor
    }
}
