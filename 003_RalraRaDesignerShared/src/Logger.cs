/*
 * Shows messages in a Windows Forms message box and writes them to one log4net logger obtained
 * once in the static constructor. The warning and exception overloads turn their input into text
 * and pass it to the string overload, which shows the message first and then logs it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using log4net;
using log4net.Core;
using RalraRa.DesignerShared.ssrsService;

namespace RalraRa.DesignerShared
{
    public static class Logger
    {
        private static readonly ILog _logger;

        static Logger()
        {
            _logger = LogManager.GetLogger("SSRS_Designer");
        }

        public static void DisplayAndLog(Warning[] warnings, Level level)
        {
            var sb = new StringBuilder();
            // AppendLine plus the extra "\n" leaves a blank line after the header and after each
            // warning.
            sb.AppendLine("The server returned the following warnings: \n");
            foreach (var warning in warnings)
            {
                sb.AppendLine(warning.Message + "\n");
            }

            DisplayAndLog(sb.ToString(), level);
        }

        public static void DisplayAndLog(Exception e, Level level)
        {
            DisplayAndLog(e.Message, level);
        }

        public static void DisplayAndLog(string message, Level level)
        {
            MessageBox.Show(message);
            Log(message, level);
        }

        /// <summary>
        /// Maps the level to the matching logger method; any other Level, such as Notice, writes
        /// nothing.
        /// </summary>
        public static void Log(String message, Level level)
        {
            if (level == Level.Fatal)
            {
                _logger.Fatal(message);
            }
            else if (level == Level.Error)
            {
                _logger.Error(message);
            }
            else if (level == Level.Warn)
            {
                _logger.Warn(message);
            }
            else if (level == Level.Info)
            {
                _logger.Info(message);
            }
            else if (level == Level.Debug)
            {
                _logger.Debug(message);
            }
        }
    }
}
