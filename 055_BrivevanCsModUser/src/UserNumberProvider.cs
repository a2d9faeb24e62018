using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ID;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Caller identification from the user directory: finds the colleague with a phone number
    /// (stored procedure sel_user_from_number_2). StripNumber lets the caller bring the number
    /// into the form the directory stores.
    /// </summary>
    public class UserNumberProvider : IDataProvider<RequestKey, CallInformation>
    {
        public class StripNumberEventArgs : EventArgs
        {
            public string Number { get; set; }

            public StripNumberEventArgs(string number)
            {
                this.Number = number;
            }
        }

        public delegate void StripNumberEventHandler(object sender, StripNumberEventArgs e);

        public event StripNumberEventHandler StripNumber;

        private UserProvider userprovider;
        private IConfig config;

        public UserNumberProvider(UserProvider userprovider, IConfig config)
        {
            this.userprovider = userprovider;
            this.config = config;
        }

        public bool Enabled
        {
            get { return this.config.InternalDBEnabled; }
        }

        public bool RequestInformation(RequestKey data, out CallInformation result)
        {
            StripNumberEventArgs e = new StripNumberEventArgs(data.Number);
            this.StripNumber?.Invoke(this, e);
            result = this.userprovider.GetCallinformationFromPhonenumber(e.Number);
            return !result.IsEmpty;
        }
    }
}
