using System;

using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Logging
{
    /// <summary>
    /// The central log settings (interfaces.zyDeskLogSizeInKb and zyDeskLogFiles), applied to the
    /// program's log file: a file is archived at that size and that many files are kept. A setting
    /// that is missing or not a positive number leaves the logger's own value.
    /// </summary>
    public class LogConfig
    {
        public LogConfig(ConfReader reader)
        {
            ConfSection<ConfInterfaces> interfaces = reader.GetInterfacesConfig();
            SizeInKb = interfaces.AsInt.Read(ConfInterfaces.zyDeskLogSizeInKb, 0);
            Files = interfaces.AsInt.Read(ConfInterfaces.zyDeskLogFiles, 0);
            if (SizeInKb > 0)
                Brivevan.Common.Logging.Log.SetMaxLogFileSizeMB(Math.Max(1, (SizeInKb + 1023) / 1024));
            if (Files > 0)
                Brivevan.Common.Logging.Log.SetMaxLogFiles(Files);
        }

        public int SizeInKb { get; private set; }
        public int Files { get; private set; }
    }
}
