using Brivevan.Cs.Lib.Data;
using System;
using System.IO;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A generic dedicated skin provider.
    /// Currently does not (yet) provide settings skinning (font, color, size, etc); only setting content (icons, resources) is permitted.
    /// For this, registering setters and getters is required.
    /// Registering 'skin-able' controls is not required; it is automatically instanciated on first skin setting.
    /// Whereas a control has a type, it must be registered only once.
    /// 
    /// This class works with a skin file that is dedicated to a skinner, however, the file contains for each control (type) a structured description how to skin (load content) depending on attributes of the control (type).
    /// </summary>
    /// <typeparam name="TIdentifier"></typeparam>
    public class SkinProvider<TIdentifier>
    {
        /// <summary>
        /// Delegate representing a setter function.
        /// Warning: must be registered beforehand in order to obtain skins for the control.
        /// </summary>
        /// <typeparam name="TControl">Control type.</typeparam>
        /// <param name="control">Control on which the setter takes place.</param>
        /// <param name="value">Value to be read from the skin file (without the type group definitions).</param>
        public delegate void Setter<TControl>(TControl control, string value);
        /// <summary>
        /// Delegate representing a getter function.
        /// Warning: must be registered beforehand in order to obtain skins for the control.
        /// </summary>
        /// <typeparam name="TControl"></typeparam>
        /// <param name="control"></param>
        /// <returns></returns>
        public delegate string Getter<TControl>(TControl control);

        /// <summary>
        /// Catches the event that an error is encountered during the reading of a skin file.
        /// </summary>
        public event MessageEventHandler ErrorMessage;
        
        /// <summary>
        /// Delegate for the ErrorMessage event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void MessageEventHandler(object sender, MessageEventArgs e);

        private delegate void VoidFunc();
        private delegate TResult Func<Arg1, Arg2, TResult>(Arg1 arg1, Arg2 arg2);

        /// <summary>
        /// Registers a getter on skin level.
        /// Note: call befor setters are registered, otherwise setters will not work.
        /// </summary>
        /// <typeparam name="TControl">Control type.</typeparam>
        /// <param name="identifier">Property identifier, links a getter and a skin attribute to be setted.</param>
        /// <param name="getter">Getter function gets the value of the correspondend skin attribute.</param>
        public void Register<TControl>(TIdentifier identifier, Getter<TControl> getter)
        {
            Container<TControl>.GetterAdd(identifier, getter);
        }
        /// <summary>
        /// Registers a setter on skin level.
        /// </summary>
        /// <typeparam name="TControl">Control type.</typeparam>
        /// <param name="identifier">Property identifier, links a setter and a skin attribute to be setted.</param>
        /// <param name="setter">Setter function sets the value of the correspondend skin attribute.</param>
        public void Register<TControl>(TIdentifier identifier, Setter<TControl> setter)
        {
            Container<TControl>.SetterAdd(identifier, setter);
        }

        /// <summary>
        /// Registers a control to the skin provider.
        /// However, registration is not required, the providers instanciates control containers automatically and ignores the skinning of the control on incapacity.
        /// skinning needs readin of a skin-file first.
        /// </summary>
        /// <typeparam name="TControl">Control type.</typeparam>
        /// <param name="control">Control to be registered to the provider..</param>
        /// <returns>Returns the skin provider.</returns>
        public SkinProvider<TIdentifier> Register<TControl>(TControl control)
        {
            // Exceptions thrown by setters or getters during the immediate skin application are
            // reported through ErrorMessage, not thrown to the caller. The control stays in the
            // list either way.
            try
            {
                Container<TControl>.SkinControlAdd(control);
            }
            catch(Exception e)
            {
                // The message reads "set skin" because this failure happens while the skin is
                // being applied to the newly added control.
                ReportError(string.Format("Could not set skin, {0}", e.Message));
            }
            return this;
        }
        /// <summary>
        /// Reads a skin-file for all registered controls.
        /// </summary>
        /// <param name="path">Path to the skin file.</param>
        public void ReadSkin(string path)
        {
            if (!File.Exists(path))
            {
                ReportError(string.Format("Skin is not read, file {0} does not exist", path)); return;
            }
            LogOk(string.Format("Reading Skin file {0}", path));
            // The groups of every known type are cleared before reading, so this file replaces the
            // previous skin rather than adding to it. Controls keep the values the earlier skin
            // gave them until a new group sets them.
            ClearSkin();
            SkinContainer currentcontainer = SkinContainer.Empty;
            int linenumber = 0;
            bool skiplines = false;
            foreach (string line in File.ReadAllLines(path))
            {
                linenumber++;
                // After a type that could not be solved, all lines up to the next bracket line are
                // dropped, including its setter lines. Reading then resumes with that bracket
                // line.
                if (skiplines) { if (line.Trim().StartsWith("[") && line.Trim().EndsWith("]")) { skiplines = false; } else { continue; } }
                if (line.Trim().Length == 0 || line.Trim().Substring(0, 1).Equals("#")) { continue; } // ignores empty lines and lines starting with "#" (comment)
                // A bracket line opens a group: the first non-empty entry must name a registered
                // control type by its full name, and each later entry is a Key=Value condition.
                // For example, "[My.Ns.IconButton, state=on]" creates one skin group for that type
                // with one condition.
                if (line.Trim().StartsWith("[") && line.Trim().EndsWith("]"))
                {
                    // Every bracket line starts a fresh group, so setter lines after it apply only
                    // to this group.
                    if (!currentcontainer.IsEmpty) { currentcontainer = SkinContainer.Empty; }// [ starts a group defining new skin; when it is first begin, ensure that currencontainer is EMPTY by taking measurements
                    foreach (string subline in line.Trim().Substring(1, line.Trim().Length - 2).Split(','))
                    {
                        string sub = subline.Trim();
                        if (sub.Length == 0) { continue; }
                        if (currentcontainer.IsEmpty)
                        {
                            if (!SolveContainer(sub, out currentcontainer))// try to get the control type
                            {
                                Warn(string.Format("Line skipped, type container {0} could not be solved (line {1}). Jumping to next group.", sub, linenumber));
                                skiplines = true;
                                break;
                            }
                            // Setters and conditions are always added to the last group, so the
                            // new group must exist before any entry in this line or any following
                            // setter line.
                            currentcontainer.BeginNewSkin();
                        }
                        else // solve a line like "enabledicon=enableicon.ico"
                        {
                            if (sub.Contains("="))
                            {
                                string[] keyvalue = sub.Split('=');
                                if (keyvalue.Length == 2 && keyvalue[0].Trim().Length > 0 && keyvalue[1].Trim().Length > 0)
                                {
                                    TIdentifier identifier;
                                    if (!SolveIdentifier(keyvalue[0].Trim(), out identifier))
                                    {
                                        Warn(string.Format("Skin is not read completely, identifer {0} could not be solved (line {1})", keyvalue[0].Trim(), linenumber));
                                        // This break leaves only the rest of this bracket line.
                                        // The group is kept with the conditions added so far, and
                                        // reading goes on with the next line.
                                        break;
                                    }
                                    if (!currentcontainer.AddSatisfier(identifier, keyvalue[1].Trim()))
                                    {
                                        ReportError(string.Format("Skin is not read completely, Getter {0} is not registered for type {2} (line {1})", identifier, linenumber, currentcontainer.TypeName));
                                        break;
                                    }
                                }
                                else
                                {
                                    ReportError(string.Format("Skin is not read completely, not a valid attribute {0} (line {1})", sub.Trim(), linenumber));
                                    break;
                                }
                            }
                            else
                            {
                                // Here there is no break, so the remaining entries of this bracket
                                // line are still read.
                                ReportError(string.Format("Skin is not read completely, not a valid attribute {0}. Must be composed as Key=Value (line {1})", sub.Trim(), linenumber));
                            }
                        }
                    }
                    // When this line triggered skipping, the empty container is not an error, so
                    // the group ends here without a report.
                    if (skiplines) { continue; }
                    if (currentcontainer.IsEmpty)
                    {
                        ReportError(string.Format("Skin is not read completely, type {0} is not registered (line {1})", line, linenumber));
                        break;
                    }
                    continue;
                }
                // A non-bracket line is a setter line, "identifier=value", added to the current
                // group. A value containing '=' splits into more than two parts and is rejected.
                if (!currentcontainer.IsEmpty)
                {
                    string[] keyvalue = line.Split('=');
                    if (keyvalue.Length == 2 && keyvalue[0].Trim().Length > 0 && keyvalue[1].Trim().Length > 0)
                    {
                        TIdentifier identifier;
                        if (!SolveIdentifier( keyvalue[0], out identifier))
                        {
                            ReportError(string.Format("Skin is not read completely, identifer {0} could not be solved (line {1})", keyvalue[0].Trim(), linenumber));
                            break;
                        }
                        if (!currentcontainer.AddSetter(identifier, keyvalue[1].Trim()))
                        {
                            ReportError(string.Format("Skin is not read completely, Setter {0} is not registered for type {2} (line {1})", identifier, linenumber, currentcontainer.TypeName));
                            break;
                        }
                        continue;
                    }
                    ReportError(string.Format("Skin is not read completely, not a valid line {0} (line {1})", line.Trim(), linenumber));
                    break;
                }
                // A setter line before any group heading stops reading. The groups read so far are
                // still applied below.
                ReportError(string.Format("Skin format error, no type is defined (line {0})", linenumber));
                break;
            }
            // The skin is applied even when reading stopped early, so a partly read file still
            // takes effect for the groups that were completed.
            try
            {
                SetSkin();
            }
            catch (Exception e)
            {
                ReportError(string.Format("Could not set skin, {0}", e.Message));
            }
        }
        
        private bool SolveIdentifier(string s, out TIdentifier identifier)
        {
            // Identifiers are looked up by their trimmed text. Text that is not defined there
            // yields false, and the caller reports it.
            if(EnumMap<TIdentifier>.IsDefined(s.Trim()))
            {
                identifier = EnumMap<TIdentifier>.Get(s.Trim());
                return true;
            }
            identifier = default(TIdentifier);
            return false;
        }
        private bool SolveContainer(string type, out SkinContainer container)
        {
            if (!containers.TryGetValue(type, out container)) { container = SkinContainer.Empty; }
            // Reference comparison against the shared Empty instance, which is also the 'no
            // container' marker everywhere else.
            return container != SkinContainer.Empty;
        }
        private void ClearSkin()
        {
            foreach (SkinContainer container in containers.Values)
            {
                container.ClearSkin();
            }
        }
        private void SetSkin()
        {
            foreach (SkinContainer container in containers.Values)
            {
                container.SetSkin();
            }
        }

        private void Warn(string msg)
        {
            // Warnings go only to the log and never raise ErrorMessage.
            Log.LogWarningLowLevel("skinprovider", msg);
        }
        private void LogOk(string msg)
        {
            Log.LogOkLowLevel("skinprovider", msg);
        }

        private void ReportError(string msg)
        {
            OnErrorMessage(new MessageEventArgs(msg));
        }
        private void OnErrorMessage(MessageEventArgs e)
        {
            // Without a subscriber, errors are dropped silently. Only Warn messages go to the log.
            if (ErrorMessage != null)
            {
                ErrorMessage(this, e);
            }
        }
        /// <summary>
        /// Event arguments for MessageEventHandler.
        /// </summary>
        public class MessageEventArgs : EventArgs
        {
            private string msg;
            public string Message
            {
                get
                {
                    return msg;
                }
            }

            /// <summary>
            /// Constructs a MessageEventArgs object.
            /// </summary>
            /// <param name="msg">Message of the event.</param>
            public MessageEventArgs(string msg)
            {
                this.msg = msg;
            }
            public override string ToString()
            {
                return msg;
            }
        }


        /// <summary>
        /// Object containing all units of control type TControl.
        /// </summary>
        /// <typeparam name="TControl">Type of the control containter.</typeparam>
        static class Container<TControl>
        {
            /// <summary>
            /// Container of all setters.
            /// </summary>
            static Dictionary<TIdentifier, Setter<TControl>> setters = new Dictionary<TIdentifier, Setter<TControl>>();
            /// <summary>
            /// Container of all getters.
            /// </summary>
            static Dictionary<TIdentifier, Getter<TControl>> getters = new Dictionary<TIdentifier, Getter<TControl>>();
            /// <summary>
            /// Container of all controls of type TControl.
            /// </summary>
            static List<TControl> skincontrols = new List<TControl>();
            /// <summary>
            /// Container of all following specific skins.
            /// </summary>
            static List<SkinGroup> skingroups = new List<SkinGroup>();

            private delegate bool Satisfier(TControl control);
            private delegate void SkinSetter(TControl control);

            /// <summary>
            /// One group from the skin file: a control is skinned by the group only when every
            /// condition holds, and then all of its setters run in file order.
            /// </summary>
            private class SkinGroup
            {
                List<Satisfier> satisfiers = new List<Satisfier>();
                List<SkinSetter> setters = new List<SkinSetter>();

                public bool CanSet(TControl control)
                {
                    foreach (Satisfier satisfier in satisfiers) { if (!satisfier(control)) { return false; } }
                    return true;
                }
                public void Set(TControl control)
                {
                    foreach (SkinSetter setter in setters) { setter(control); }
                }
                public void AddSatisfier(Satisfier satisfier)
                {
                    satisfiers.Add(satisfier);
                }
                public void AddSetter(SkinSetter setter)
                {
                    setters.Add(setter);
                }
            }

            /// <summary>
            /// Runs once per closed generic type, on the first touch of Container&lt;TControl&gt;
            /// through Register, so the container exists only after the first Register call for
            /// TControl. A second SkinProvider with the same TIdentifier shares these static
            /// tables.
            /// </summary>
            static Container()
            {
                Type controltype = typeof(TControl);
                RegisterContainer(controltype.FullName, new SkinContainer(
                    controltype.FullName,
                    ClearSkin,
                    BeginNewSkin,
                    SetSkin,
                    AddSatisfier,
                    AddSetter));
            }

            private static void ClearSkin()
            {
                skingroups.Clear();
            }
            private static void SetSkin()
            {
                foreach (TControl control in skincontrols) { SetSkin(control); }
            }
            private static void SetSkin(TControl control)
            {
                // Groups apply in file order, and every matching group is set, so a later matching
                // group overwrites values set by an earlier one. A group without conditions
                // matches every control of the type.
                foreach (SkinGroup group in skingroups) { if (group.CanSet(control)) { group.Set(control); } }
            }
            private static void BeginNewSkin()
            {
                skingroups.Add(new SkinGroup());
            }

            private static bool AddSatisfier(TIdentifier identifier, string satisfyvalue)
            {
                Getter<TControl> getter;
                if (getters.TryGetValue(identifier, out getter))
                {
                    // Requires a group opened by BeginNewSkin. ReadSkin calls BeginNewSkin first,
                    // before adding any condition.
                    skingroups[skingroups.Count - 1].AddSatisfier(delegate (TControl c)
                    {
                        // The comparison is exact and case-sensitive against the trimmed value
                        // from the file. A getter that returns null throws here while the skin is
                        // being applied.
                        return getter(c).Equals(satisfyvalue);
                    });
                    return true;
                }
                return false;
            }
            private static bool AddSetter(TIdentifier identifier, string value)
            {
                Setter<TControl> setter;
                if (setters.TryGetValue(identifier, out setter))
                {
                    skingroups[skingroups.Count - 1].AddSetter(delegate(TControl c)
                    {
                        setter(c, value);
                    }
                    );
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Adds a getter to the container.
            /// </summary>
            /// <param name="identifier">Identifier to map proper skin properties.</param>
            /// <param name="getter">A function which gets the control property.</param>
            public static void GetterAdd(TIdentifier identifier, Getter<TControl> getter)
            {
                // Dictionary.Add throws on a duplicate identifier, so each getter can be
                // registered only once per control type.
                getters.Add(identifier, getter);
            }
            /// <summary>
            /// Adds a setter to the container.
            /// </summary>
            /// <param name="identifier">Identifier to map proper skin properties.</param>
            /// <param name="setter">A function which sets the control property.</param>
            public static void SetterAdd(TIdentifier identifier, Setter<TControl> setter)
            {
                // As with getters, registering a second setter for the same identifier and type
                // throws.
                setters.Add(identifier, setter);
            }
            /// <summary>
            /// Adds a control to the container.
            /// </summary>
            /// <param name="control">Control to add the container.</param>
            public static void SkinControlAdd(TControl control)
            {
                skincontrols.Add(control);
                // The current groups are applied immediately, so a control registered after a skin
                // was read is skinned without reading the skin again.
                SetSkin(control);
            }
        }
        /// <summary>
        /// Untyped handle to one Container&lt;TControl&gt;, so that ReadSkin can reach a container
        /// by its type name without knowing TControl.
        /// </summary>
        private class SkinContainer
        {
            private VoidFunc clearskinfunc;
            private VoidFunc setskinfunc;
            private VoidFunc beginnewskinfunc;
            private Func<TIdentifier, string, bool> addsatisfierfunc;
            private Func<TIdentifier, string, bool> addsetterfunc;

            private string typename;

            private static SkinContainer empty = new SkinContainer("EMPTY", null, null, null, null, null);
            public static SkinContainer Empty { get{ return empty; } }

            public string TypeName{ get { return typename; } }
            /// <summary>
            /// Emptiness is identity with the shared sentinel. Its delegates are null, so calling
            /// any of its methods would throw.
            /// </summary>
            public bool IsEmpty { get { return this == Empty; } }

            public void ClearSkin() { clearskinfunc(); }
            public void SetSkin() { setskinfunc(); }
            public void BeginNewSkin() { beginnewskinfunc(); }
            public bool AddSatisfier(TIdentifier identifier, string satisfiedvalue) { return addsatisfierfunc(identifier, satisfiedvalue); }
            public bool AddSetter(TIdentifier identifier, string value) { return addsetterfunc(identifier, value); }

            public SkinContainer(
                string typename,
                VoidFunc clearskinfunc,
                VoidFunc beginnewskinfunc,
                VoidFunc setskinfunc,
                Func<TIdentifier, string, bool> addsatisfierfunc,
                Func<TIdentifier, string, bool> addsetterfunc)
            {
                this.typename = typename;
                this.clearskinfunc = clearskinfunc;
                this.beginnewskinfunc = beginnewskinfunc;
                this.setskinfunc = setskinfunc;
                this.addsatisfierfunc = addsatisfierfunc;
                this.addsetterfunc = addsetterfunc;
            }
        }
        private static void RegisterContainer(string type, SkinContainer container)
        {
            // Keyed by the full type name, which a group heading in the skin file must match
            // exactly.
            containers.Add(type, container);
        }
        private static Dictionary<string, SkinContainer> containers = new Dictionary<string, SkinContainer>();
    }
}
