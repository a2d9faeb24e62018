using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.LoginForm;

namespace Brivevan.Cs.App.Zydesk.Ini.Components
{
    /// <summary>
    /// Reads the start settings the way the login did: the registry first, then Zydesk.ini from
    /// the application data folder or, failing that, from the working directory.
    /// </summary>
    public class cIniData : PreComponent<IniData>
    {
        protected override void Init(out IniData data)
        {
            data = new IniData(LoginData.apppath);
            string[] lines;
            data.ReadFromRegistry();
            if (!data.ReadFromFile(LoginData.apppath, out lines))
            {
                data.ReadFromFile(LoginData.exepath, out lines);
            }
        }
    }

    /// <summary>
    /// The settings in the local store that the configuration window edits.
    /// </summary>
    public class cIniConfigEntryHandler : PreComponent<IniConfigEntryHandler>
    {
        public cIniConfigEntryHandler()
        {
            RequirePreComponent<IniData, cIniData>();
        }

        protected override void Init(out IniConfigEntryHandler data)
        {
            data = new IniConfigEntryHandler(GetArgument<IniData>());
        }
    }

    /// <summary>
    /// Registered by Program next to cIniData. No caller names what it removes, so it publishes
    /// itself once the ini data is read and does nothing else.
    /// </summary>
    public class cIniRemover : PreComponent<cIniRemover>
    {
        public cIniRemover()
        {
            RequirePreComponent<IniData, cIniData>();
        }

        protected override void Init(out cIniRemover data)
        {
            data = this;
        }
    }
}
