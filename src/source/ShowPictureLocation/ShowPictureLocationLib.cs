/*
 * Reads GPS coordinates from an image's metadata and opens them as a map query, or reports through
 * the caller's delegate when there are none; it also joins an exception chain's messages.
 */
using System;
using System.Diagnostics;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;

namespace ShowPictureLocationLib
{
    public static class ShowPictureLocationHelper
    {
        public delegate void HelpWriter(params object[] details);

        public static void ShowLocation(string fileName, HelpWriter help)
        {
            // Only the first GPS directory is used; without one, the null-conditional chain yields
            // null.
            var location = ImageMetadataReader.ReadMetadata(fileName)
                .OfType<GpsDirectory>().FirstOrDefault()?.GetGeoLocation();

            if (location == null)
            {
                help("No GPS coordinates found.");
                return;
            }

            // Invariant formatting keeps a dot as the decimal separator, so the comma between
            // latitude and longitude stays unambiguous.
            string url = FormattableString.Invariant(
                $"https://maps.google.com/maps?q={location.Latitude},{location.Longitude}");

            // Mono on Linux can't start a URL itself.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }
    }

    public static class Log
    {
        public static string GetExceptionMessages(Exception exception, int depth)
        {
            string messages = "";

            // Depth counts the messages taken; depth 0 or a null exception returns an empty
            // string.
            for (int i = 0; exception != null && i < depth; i++, exception = exception.InnerException)
            {
                messages += exception.Message + Environment.NewLine;
            }

            return messages;
        }
    }
}
