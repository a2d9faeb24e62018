using System;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// One setting of an endpoint (a settings page). Load and Save ask the BeforeLoad and
    /// BeforeSave handlers (the Configurator) for the owner and auth level to use, then read or
    /// write the value for them.
    /// </summary>
    public abstract class Terminal<T> : ITerminalValue
    {
        private readonly T endpointId;

        protected Terminal(T endpointId)
        {
            this.endpointId = endpointId;
        }

        public T EndpointId
        {
            get { return endpointId; }
        }

        /// <summary>Set once loaded; Load does nothing while it is set.</summary>
        public bool IsLoaded { get; set; }

        /// <summary>Whether "use default" may reload this setting from the default owner.</summary>
        public bool HasDefaultSettings { get; set; } = true;

        public bool RequiresRestart { get; set; }

        public virtual bool CanSerialize
        {
            get { return false; }
        }

        public event TerminalEventHandler<T> BeforeLoad;
        public event TerminalEventHandler<T> BeforeSave;
        public event System.EventHandler ValueChanged;

        public void Load()
        {
            if (IsLoaded)
                return;
            TerminalEventArgs e = new TerminalEventArgs();
            if (BeforeLoad != null) BeforeLoad(this, e);
            if (e.Cancel)
                return;
            LoadValue(e.OwnerId, e.AuthLevel);
            IsLoaded = true;
        }

        /// <summary>Reloads the value stored for the default owner, if this setting has one.</summary>
        public void LoadDefault()
        {
            if (!HasDefaultSettings)
                return;
            TerminalEventArgs e = new TerminalEventArgs();
            if (BeforeLoad != null) BeforeLoad(this, e);
            if (!e.Cancel)
                LoadValue(e.DefaultOwnerId, e.AuthLevel);
        }

        public void Save(bool authLevelChanged)
        {
            TerminalEventArgs e = new TerminalEventArgs();
            if (BeforeSave != null) BeforeSave(this, e);
            if (!e.Cancel)
                SaveValue(e.OwnerId, e.AuthLevel, authLevelChanged);
        }

        public virtual void FromDeserializer(IDeserializer deserializer)
        {
        }

        public virtual void ToSerializer(ISerializer serializer)
        {
        }

        protected abstract void LoadValue(string ownerId, int authlevel);
        protected abstract void SaveValue(string ownerId, int authlevel, bool authLevelChanged);

        protected void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", GetType().Name, endpointId);
        }
    }

    /// <summary>
    /// Owner and auth level for one load or save; a handler may cancel it. Settings without a
    /// resolved owner are kept at the user-default level.
    /// </summary>
    public class TerminalEventArgs : EventArgs
    {
        public string OwnerId { get; set; } = "";
        public string DefaultOwnerId { get; set; } = "";
        public int AuthLevel { get; set; } = (int)Configuration.AuthLevel.Default;
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// The owner (profile id, -1 for the database level) and auth level recorded for an endpoint.
    /// </summary>
    public class Endpoint<T>
    {
        public T EndpointId { get; private set; }
        public int OwnerId { get; private set; }
        public AuthLevel AuthLevel { get; private set; }

        public Endpoint(T endpointId, int ownerId, AuthLevel authlevel)
        {
            EndpointId = endpointId;
            OwnerId = ownerId;
            AuthLevel = authlevel;
        }
    }

    public class EndpointEventArgs<T> : EventArgs
    {
        public Endpoint<T> Endpoint { get; private set; }

        public EndpointEventArgs(Endpoint<T> endpoint)
        {
            Endpoint = endpoint;
        }
    }
}
