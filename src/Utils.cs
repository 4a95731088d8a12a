/*
 * Converts colours to and from a colon-separated text form used for XML, and keeps the
 * machine-wide Windows Run registry entry for this application in line with
 * Settings.instance.StartUpWithWindows.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;

namespace TeamCalendar
{
    class Utils
    {
        public static string SerializeColor(Color color)
        {
            // Named colours are stored by name, for example "NamedColor:Blue"; others as alpha,
            // red, green and blue, for example "ARGBColor:255:10:20:30".
            if (color.IsNamedColor)
                return string.Format("{0}:{1}", ColorFormat.NamedColor, color.Name);

            return string.Format("{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);
        }

        public static Color DeserializeColor(string color)
        {
            string[] colorComponents = color.Split(':');
            // The prefix is matched ignoring case; an unknown prefix, too few parts or a number
            // outside 0 to 255 throws rather than returning a default.
            ColorFormat format = (ColorFormat)Enum.Parse(typeof(ColorFormat), colorComponents[0], true);

            switch (format)
            {
                case ColorFormat.NamedColor:
                    return Color.FromName(colorComponents[1]);

                case ColorFormat.ARGBColor:
                    byte A = byte.Parse(colorComponents[1]);
                    byte R = byte.Parse(colorComponents[2]);
                    byte G = byte.Parse(colorComponents[3]);
                    byte B = byte.Parse(colorComponents[4]);

                    return Color.FromArgb(A, R, G, B);
            }

            return Color.Empty;
        }


        public static void ModifyStartWithWindows()
        {
            // Opens or creates the Run key under HKEY_LOCAL_MACHINE; an exception here is not
            // caught and passes to the caller.
            RegistryKey reg = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (reg != null)
            {
                string val = (string)reg.GetValue(Application.ProductName);
                if (Settings.instance.StartUpWithWindows)
                {
                    // Quoted so a path with spaces is taken as one command; writing happens only
                    // when the stored value differs.
                    string exeName = "\"" + Application.ExecutablePath + "\"";
                    if (val != exeName)
                        try
                        {
                            reg.SetValue(Application.ProductName, exeName);
                        }
                        catch (Exception) { }

                }
                else
                {
                    if (!string.IsNullOrEmpty(val))
                        try
                        {
                            reg.DeleteValue(Application.ProductName);
                        }
                        catch (Exception) { }
                }
                reg.Close();
            }
        }
    }
}
