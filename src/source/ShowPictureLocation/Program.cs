/*
 * Reads a picture path from the command line and passes it to
 * ShowPictureLocationHelper.ShowLocation, with Help as the error callback. A missing argument or
 * an uncaught exception is reported through the same Help message box.
 */
using System;
using System.Windows.Forms;
using ShowPictureLocationLib;

namespace ShowPictureLocation
{
    static class Program
    {
        [STAThread]
        static void Main()
        {


            try
            {
                // Figure out what file to open.
                string[] args = Environment.GetCommandLineArgs();

                // The first entry is the program itself, so fewer than two entries means no
                // picture path was given. Any arguments after the second entry are ignored.
                if (args.Length < 2)
                {
                    Help(@"No file passed in.");
                    return;
                }
                
                ShowPictureLocationHelper.ShowLocation(args[1], Help);
            }
            catch (Exception exception)
            {
                Help(@"Unknown failure, see additional details.",
                     Log.GetExceptionMessages(exception, 10));
            }

        }


        static void Help(params object[] details)
        {
            var message = new System.Text.StringBuilder(
                    "This program expects a single parameter that contains the " +
                    "fully qualified path to a valid picture with GPS coordinates " +
                    "embedded in the picture meta data.");


            // With no details, only the usage text is shown. Each detail goes through
            // String.Format, so null or non-string objects still print, each followed by a blank
            // line.
            if (details != null && details.Length > 0)
            {
                message.Append(Environment.NewLine);
                message.Append(Environment.NewLine);
                message.AppendLine("Additional Details:");
            
                foreach (var detail in details)
                {
                    message.AppendLine(String.Format("- {0}", detail));
                    message.Append(Environment.NewLine);
                }
            
            }
            MessageBox.Show(message.ToString(), "Alert", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
        }


    }
}
