/*
 * Holds one user's record: an id, a Dn string, an SMTP address, a session, a username, a password,
 * an enabled flag and two authorization levels. Both constructors funnel into the full one, which
 * stores every argument. After construction, Password, AuthLevel and ActiveAuthLevel have setters,
 * Dn is a writable public field, and Update replaces the username and session together.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Mod.ZydeskUser {
    public class ZydeskUser {
        private InnerTypes.Id id;
        /// <summary>
        /// A public field rather than a property, so any caller can overwrite it directly.
        /// </summary>
        public string Dn;
        private InnerTypes.SmtpAddress smtpAddress;
        private InnerTypes.Usersession usersession;
        private InnerTypes.Username username;
        private InnerTypes.Password password;
        private InnerTypes.Enabled enabled;
        /// <summary>
        /// Both levels take the same constructor argument, but each has its own setter afterwards,
        /// so they can drift apart.
        /// </summary>
        private AuthLevel authlevel;
        private AuthLevel activeauthLevel;

        public InnerTypes.Id ID {
            get { return id; }
        }

        public InnerTypes.SmtpAddress SmtpAddress {
            get { return smtpAddress; }
        }

        public InnerTypes.Usersession Usersession {
            get { return usersession; }
        }

        public InnerTypes.Username Username {
            get { return username; }
        }

        public InnerTypes.Password Password {
            get { return password; }
            set { password = value; }
        }

        public InnerTypes.Enabled Enabled {
            get { return enabled; }
        }

        public AuthLevel AuthLevel {
            get { return authlevel; }
            set { authlevel = value; }
        }

        public AuthLevel ActiveAuthLevel {
            get { return activeauthLevel; }
            set { activeauthLevel = value; }
        }

        /// <summary>
        /// Chains to the full constructor, passing an Id built by its parameterless constructor in
        /// place of a caller-supplied one.
        /// </summary>
        public ZydeskUser(string dn, InnerTypes.SmtpAddress smtpAddress, InnerTypes.Usersession usersession, InnerTypes.Username username, InnerTypes.Password password, AuthLevel authLevel, InnerTypes.Enabled enabled) : this(new InnerTypes.Id(), dn, smtpAddress, usersession, username, password, authLevel, enabled) { }
        public ZydeskUser(InnerTypes.Id id, string dn, InnerTypes.SmtpAddress smtpAddress, InnerTypes.Usersession usersession, InnerTypes.Username username, InnerTypes.Password password, AuthLevel authLevel, InnerTypes.Enabled enabled) {
            this.id = id;
            Dn = dn;
            this.smtpAddress = smtpAddress;
            this.usersession = usersession;
            this.username = username;
            this.password = password;
            this.authlevel = authLevel;
            // The active level starts equal to the assigned level.
            this.activeauthLevel = authLevel;
            this.enabled = enabled;
        }

        /// <summary>
        /// Only these two values change; the id, Dn, address, password, enabled flag and both
        /// levels keep their current values.
        /// </summary>
        public void Update(InnerTypes.Username username, InnerTypes.Usersession usersession) {
            this.username = username;
            this.usersession = usersession;
        }
    }
}
