using Brivevan.Cs.Lib.Data;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Gets all components and tries to init them in the correct order.
    /// </summary>
    public class Controller
    {
        #region fields
        const string logId = "Controller";

        #region declaration
        /// <summary>
        /// One loader per data type, keyed by typeof(TData). InitDone clears the map, so later
        /// calls create fresh loaders.
        /// </summary>
        Dictionary<Type, object> loadermap = new Dictionary<Type, object>();

        /// <summary>
        /// Holds only components still waiting. Finished and aborted ones are removed, so Count is
        /// the number left.
        /// </summary>
        List<RootComponent> components = new List<RootComponent>(); // All components
        /// <summary>
        /// Components cancelled in BeforeComponentLoad. ErrorMsg uses them to explain unmet
        /// requirements.
        /// </summary>
        List<RootComponent> removedcomponents = new List<RootComponent>(); // Removed components
        /// <summary>
        /// Full names of the data types of left-out components (see LeftOutComponent) and of the
        /// components cancelled because they require one.
        /// </summary>
        List<string> leftout = new List<string>();

        /// <summary>
        /// Finished components, including aborted ones, in completion order. Components added late
        /// receive these as arguments.
        /// </summary>
        List<RootComponent> initialized = new List<RootComponent>();
        /// <summary>
        /// Set by Abort and checked each time the enumeration resumes.
        /// </summary>
        bool initabort = false;
        #endregion

        #endregion

        #region methods

        #region abstract and virtual
        /// <summary>When overriden, gets executed when the components has initialized.</summary>
        protected virtual void InitDone()
        {
            loadermap.Clear();
        }
        #endregion

        #region public
        /// <summary>
        /// Gets the loader for a given type. Should be unique.
        /// </summary>
        /// <typeparam name="TData">The component data type.</typeparam>
        /// <returns></returns>
        public Loader<TData> GetLoader<TData>()
        {
            Type type = typeof(TData);
            // Created lazily. The same instance is returned for the same TData until InitDone
            // clears the map.
            if (!loadermap.ContainsKey(type))
            {
                loadermap.Add(type, new Loader<TData>());
            }

            return loadermap[type] as Loader<TData>;
        }

        /// <summary>Adds components from an assembly path.</summary>
        /// <param name="file">Path of the .dll file.</param>
        /// <returns></returns>
        public bool AddFromPath(String file)
        {
            bool success = false;

            try
            {
                // get a reference to the assembly
                if (!System.IO.Path.IsPathRooted(file) && !file.StartsWith(Environment.CurrentDirectory))
                {
                    // A relative path not starting with the current directory is treated as relative to it.
                    // For example, "a.dll" becomes "<current directory>\a.dll".
                    file = String.Format("{0}\\{1}", Environment.CurrentDirectory, file);
                }
                // A missing file or a non-assembly file throws here. The catch below turns that
                // into a false result.
                Assembly assembly = Assembly.LoadFile(file);

                // loop through each loaded module
                foreach (Module module in assembly.GetModules())
                {
                    //Get the needed type, a.k.a. the type inside your .dll    
                    Type type = module.GetType("Brivevan.Cs.Plugins.Zydesk.Init");
                    // Only modules exposing this exact type name with a static GetComponents
                    // contribute components.
                    if (type != null)
                    {
                        //get the method we need to execute
                        MethodInfo method = type.GetMethod("GetComponents");
                        Log.LogOkLowLevel(logId, String.Format("AddFromPath, {0}, static = {1}", method.Module.Name, method.IsStatic));
                        if (method != null && method.IsStatic)
                        {
                            object getComponentsResult = method.Invoke(null, new object[] { }) as IEnumerable<RootComponent>;

                            // A result that is not an IEnumerable<RootComponent> is treated as no
                            // components.
                            IEnumerable<RootComponent> pluginComponents = getComponentsResult as IEnumerable<RootComponent>;

                            if (pluginComponents != null)
                            {
                                foreach (RootComponent c in pluginComponents)
                                {
                                    // A null entry stops the loop and returns false. Components
                                    // added before it stay added.
                                    if (c == null)
                                    {
                                        Log.LogOkLowLevel(logId, "AddFromPath, " + method.Module.Name + ", component is null!");
                                        success = false;
                                        break;
                                    }
                                    AddComponent(c);
                                    // True once at least one component was added, unless a null
                                    // entry follows.
                                    success = true;
                                }
                            }
                            else
                            {
                                Log.LogOkLowLevel(logId, "AddFromPath, " + method.Module.Name + ", no components!");
                            }

                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one from the plug-in's enumerator, reports false.
                // Components already added stay.
                success = false;
            }

            return success;
        }


        /// <summary>Adds components from all dll files in a directory.</summary>
        /// <param name="path">Directory path.</param>
        public void AddFromDirectory(string path)
        {
            // A missing directory is ignored silently.
            if (!System.IO.Directory.Exists(path))
            {
                return;
            }
            try
            {
                // Every file is tried, not only .dll files. A file that fails to load returns
                // false without stopping the loop.
                foreach (string file in System.IO.Directory.GetFiles(path))
                {
                    AddFromPath(file);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, String.Format("AddFromDirectory, path = {0}, error: ", path), ex);
            }
        }

        /// <summary>Adds a component.</summary>
        /// <param name="component">The component to add.</param>
        public void AddComponent(RootComponent component)
        {
            for (int i = 0; i < components.Count; i++)
            {
                // Matching is by data type, so a new component producing the same T replaces the
                // earlier one.
                if (components[i].Equals(component))
                {
                    Log.LogWarningLowLevel(logId, String.Format("AddComponent. Component already added: {0}", component));
                    components.RemoveAt(i);
                    break;
                }
            }
            // A component added after init has started gets the already finished components as
            // arguments, so it is not left waiting for them.
            if (initialized.Count > 0) // Can happen if components are added async.
            {
                foreach (var c in initialized)
                {
                    component.SetArgument(c);
                }
            }
            components.Add(component);
        }

        /// <summary>
        /// Whether the component requires a left-out one that no other component (left in, or
        /// initialized) provides; if so, its own data type is left out too and the cancel is
        /// logged.
        /// </summary>
        bool RequiresLeftOut(RootComponent component, List<RootComponent> cancelled)
        {
            Type needed = component.Types.Find(t => leftout.Contains(t.FullName)
                && !components.Exists(c => !cancelled.Contains(c) && Provides(c, component, t))
                && !initialized.Exists(c => Provides(c, component, t)));
            if (needed == null)
                return false;
            Type own;
            // IsInTypes hands out the component's own data type whatever it answers.
            component.IsInTypes(component, out own);
            leftout.Add(own.FullName);
            Log.LogWarningLowLevel(logId, String.Format("Component cancelled, {0}: it requires {1}, which is left out", component, needed));
            return true;
        }

        /// <summary>Whether the provider (not a left-out one) gives the requirer the type.</summary>
        static bool Provides(RootComponent provider, RootComponent requirer, Type type)
        {
            Type provided;
            return !(provider is LeftOutComponent) && provider.IsInTypes(requirer, out provided) && provided == type;
        }

        /// <summary>Enumerates the components in init order, yielding each component that should be initialized next.</summary>
        public IEnumerable<RootComponent> TryInitComponents()
        {
            // Families 0 to 4 match InitFamily First to Fifth. Each family is fully processed
            // before the next one starts.
            for (int initfamily = 0; initfamily < 5; initfamily++)
            {
                // Left-out components are cancelled whatever family this is (as they stand for a
                // component of any family); their data types are kept for what requires them.
                for (int cI = components.Count - 1; cI >= 0; cI--)
                {
                    LeftOutComponent leftOut = components[cI] as LeftOutComponent;
                    if (leftOut != null)
                    {
                        leftout.Add(leftOut.DataTypeName);
                        removedcomponents.Add(leftOut);
                        components.RemoveAt(cI);
                    }
                }
                // only use components on current family
                List<RootComponent> currentFamily = new List<RootComponent>();
                List<RootComponent> remove = new List<RootComponent>();
                for (int cI = 0; cI < components.Count; cI++)
                {
                    var component = components[cI];
                    if ((int)component.InitFamily != initfamily)
                        continue;
                    ComponentLoadEventArgs ea = new ComponentLoadEventArgs(component);
                    try
                    {
                        // Handler exceptions are logged. The component still loads unless Cancel
                        // was set before the throw.
                        this.OnBeforeComponentLoad(ea);
                    }
                    catch (Exception ex)
                    {
                        string name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                        Log.LogExceptionLowLevel(logId, "BeforeComponentLoad, " + name, ex);
                    }

                    // Cancelled components never initialize, so requirements on them stay unmet.
                    if (ea.Cancel)
                    {
                        remove.Add(component);
                        continue;
                    }

                    currentFamily.Add(component);
                }

                // A component that requires a left-out component is cancelled too, and so, in
                // turn, is what requires it; the pass starts over, as an earlier component may
                // require the one just cancelled.
                for (int cI = 0; cI < currentFamily.Count; cI++)
                {
                    if (RequiresLeftOut(currentFamily[cI], remove))
                    {
                        remove.Add(currentFamily[cI]);
                        currentFamily.RemoveAt(cI);
                        cI = -1;
                    }
                }

                removedcomponents.AddRange(remove);
                foreach (RootComponent component in remove)
                {
                    components.Remove(component);
                }
                // CompareTo puts components with fewer missing requirements first.
                currentFamily.Sort();

                int lastCount = int.MaxValue;
                // Repeats only while the previous pass finished a component. A pass that finishes
                // none ends the family and leaves the rest pending.
                while (currentFamily.Count < lastCount)
                {
                    // Fail safe. Only loop the list if it has been changed
                    lastCount = currentFamily.Count;

                    // Each pass stops at the first finished component, so the next pass starts
                    // from the reordered front of the list.
                    for (int ci = 0; ci < currentFamily.Count; ci++)
                    {
                        // Taken before the yield, so the logged duration includes the consumer's
                        // TryInit call.
                        DateTime start = DateTime.Now;
                        RootComponent component = currentFamily[ci];
                        // The consumer is expected to run TryInit on this component before
                        // resuming. Its state is read right after.
                        yield return component;

                        // An Abort during the consumer's work ends the enumeration before this
                        // component is recorded.
                        if (initabort)
                            yield break;

                        // Aborted components count as done. They are passed on as arguments so
                        // dependents can detect the abort.
                        if (component.Initialized || component.InitAborted)
                        {
                            initialized.Add(component);

                            TimeSpan duration = DateTime.Now - start;
                            string name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                            if (component.InitAborted)
                            {
                                Log.LogOkLowLevel(logId, "Component aborted, " + name);
                            }
                            else
                            {
                                Log.LogOkLowLevel(logId, "Component initialized (" + duration.TotalMilliseconds.ToString() + "ms), " + name);
                            }
                            currentFamily.Remove(component);
                            // Removal lowers ComponentsCount, which drives Loader.Progress.
                            components.Remove(component);

                            try
                            {
                                bool hasinserted = false; // for sorting
                                // Every remaining component in every family is offered this one.
                                // SetArgument ignores it unless it is required.
                                foreach (RootComponent innerC in components)
                                {
                                    innerC.SetArgument(component);

                                    if (!hasinserted)
                                    {
                                        // Only the first remaining component of this family that
                                        // became ready is moved to the front, so it is tried next.
                                        if (innerC.CanInit && currentFamily.Contains(innerC))
                                        {
                                            currentFamily.Remove(innerC);
                                            currentFamily.Insert(0, innerC);

                                            hasinserted = true;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                                Log.LogExceptionLowLevel(logId, "Component.SetArgument error, " + name, ex);
                            }

                            try
                            {
                                OnComponentLoaded(new ComponentEventArgs(component));
                            }
                            catch (Exception ex)
                            {
                                name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                                Log.LogExceptionLowLevel(logId, "OnComponentLoaded, " + name, ex);
                            }
                            try
                            {
                                // Raises the typed Loader event after the general ComponentLoaded
                                // event.
                                component.OnLoaded(this);
                            }
                            catch (Exception ex)
                            {
                                name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                                Log.LogExceptionLowLevel(logId, "Component.OnLoaded, " + name, ex);
                            }

                            // Leaves the pass after changing currentFamily, so the outer loop
                            // restarts with a new count.
                            break;
                        }
                        else
                        {
                            // missing component, let next handle it
                        }
                    }
                }
            }
        }
        #endregion

        #region events
        /// <summary>Raises the <see cref="BeforeComponentLoad" /> event.</summary>
        /// <param name="e">Arguments of type <see cref="ComponentLoadEventArgs" />.</param>
        protected virtual void OnBeforeComponentLoad(ComponentLoadEventArgs e)
        {
            // With no handlers, Cancel stays false and every component loads.
            if (BeforeComponentLoad != null)
            {
                BeforeComponentLoad(this, e);
            }
        }

        /// <summary>Occurs when a component (level 1) has finished initializing.</summary>
        public event ComponentEventHandler ComponentLoaded;

        /// <summary>Occurs just before a component is initialized.</summary>
        public event ComponentLoadEventHandler BeforeComponentLoad;
        /// <summary>Raises the <see cref="ComponentLoaded" /> event.</summary>
        /// <param name="e">Arguments for the event.</param>
        protected virtual void OnComponentLoaded(ComponentEventArgs e)
        {
            if (ComponentLoaded != null)
            {
                ComponentLoaded(this, e);
            }
        }
        #endregion

        #endregion

        #region properties

        /// <summary>Whether all components are initialized or not.</summary>
        public bool AllInitialized { get { return components.Count == 0; } }

        /// <summary>Returns the number of components left to be initialized.</summary>
        public int ComponentsCount { get { return components.Count; } }

        /// <summary>
        /// Gets an string with components thats missing init of their requirements.
        /// Only usable if <see cref="AllInitialized" /> is false.
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                // Empty when nothing is pending.
                if (components.Count > 0)
                {
                    // not correctly initialized components
                    foreach (var c in components)
                    {
                        builder.AppendFormat("Component not initialized {0}", c);
                        builder.AppendLine();
                    }
                    foreach (var c in components)
                    {
                        Type type;
                        // Reports cancelled components that a pending one requires.
                        foreach (var m in removedcomponents)
                        {
                            if (m.IsInTypes(c, out type))
                            {
                                //determine dependencies
                                builder.AppendFormat("Removed component {0} is required by {1}", m, c);
                                builder.AppendLine();
                            }
                        }
                    }
                    // Reports requirements between components that are both still pending.
                    foreach (var c in components)
                    {
                        foreach (var c2 in components)
                        {
                            Type type;
                            if (c.IsInTypes(c2, out type))
                            {
                                //determine dependencies
                                builder.AppendFormat("Component dependency: {0} is required by {1}", c, c2);
                                builder.AppendLine();
                            }
                        }
                    }
                }
                return builder.ToString();
            }
        }

        /// <summary>Whether the complete init has been aborted.</summary>
        public bool InitAborted { get { return this.initabort; } }

        /// <summary>Whether the controller is currently loading or not.</summary>
        public bool Initializing { get { return components.Count > 0; } }

        /// <summary>Gets an enumerator for iterating the components.</summary>
        public IEnumerable<RootComponent> Components { get { return this.components; } }
        #endregion

        #region protected
        /// <summary>Aborts the init.</summary>
        protected void Abort()
        {
            // Takes effect when the enumeration next resumes, after the current component's
            // TryInit.
            this.initabort = true;
        }
        #endregion

        #region classes

        /// <summary>
        /// Usually created thru Controller (<see cref="Controller.GetLoader{TData}" /> method).
        /// Occurs when the generic data type has been initialized.
        /// </summary>
        /// <typeparam name="TData">The component data type.</typeparam>
        public class Loader<TData>
        {
            internal void OnComponentLoaded(ComponentEventArgs<TData> e)
            {
                if (Initialized != null)
                {
                    // The sender is always null, so handlers must not rely on it.
                    Initialized(null, e);
                }
            }

            /// <summary>Occurs when the generic type has been initialized.</summary>
            public event ComponentEventHandler<TData> Initialized;
        }
        #endregion
    }
}
