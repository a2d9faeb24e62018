using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Base class for generic classes.
    /// </summary>
    public abstract class RootComponent : IComparable<RootComponent>
    {
        #region fields
        const string logId = "RootComponent";
        /// <summary>
        /// Non-null only while work started by ExecuteAsync has not been waited for.
        /// </summary>
        System.Threading.Semaphore semaphore;
        /// <summary>
        /// Maps each required data type to the component that provides it. SetArgument fills it.
        /// </summary>
        protected Dictionary<System.Type, RootComponent> objectMap = new Dictionary<Type, RootComponent>();
        /// <summary>
        /// Required data types, kept distinct by RequireArgument. CanInit compares its count with
        /// objectMap's.
        /// </summary>
        protected List<System.Type> types = new List<Type>();
        #endregion

        #region delegates
        /// <summary>Delegate for an asyncronious method.</summary>
        public delegate void AsynHandler();
        #endregion

        #region constructor
        /// <summary>Do not use.</summary>
        protected RootComponent()
        {
        }
        #endregion

        #region methods
        /// <summary>To be overridden</summary>
        /// <returns></returns>
        internal abstract bool IsInTypes(RootComponent caller, out Type thistype);
        internal abstract Type[] TryInit();
        internal abstract object Data { get;}

        

        /// <summary>
        /// Waits for any async call to finish.
        /// This call is always valid. Use if all is done in Init.
        /// </summary>
        /// <returns></returns>
        internal RootComponent WaitForSemaphore()
        {
            // Returns at once when no async work is pending or it was already waited for.
            if (semaphore != null)
            {
                try
                {
                    semaphore.WaitOne();
                    // Closed and cleared so later GetArgument calls do not block again.
                    semaphore.Close();
                    semaphore = null;
                }
                catch(Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "WaitForSemaphore error: ", ex);
                }
            }
            return this;
        }

        /// <summary>Invokes an async method.</summary>
        /// <param name="func">Your delegate to method to be invoked.</param>
        protected void ExecuteAsync(AsynHandler func)
        {
            // A second call before the first was waited for throws.
            if (semaphore != null) throw new Exception("Cannot execute more than one delegate async.");

            // Released once by the worker after the delegate returns.
            semaphore = new System.Threading.Semaphore(0, 1);

            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync(func);
        }

        void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AsynHandler func = e.Argument as AsynHandler;
            try
            {
                func();
            }
            finally
            {
                semaphore.Release(1);
            }
        }

        void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            (sender as  System.ComponentModel.BackgroundWorker).Dispose();
        }
        #endregion

        #region IComparable<Component> Member

        /// <summary>Compares the number of arguments.</summary>
        /// <param name="component">Component to compare to.</param>
        /// <returns>Decending number of arguments where the component with the fewest is returned first.</returns>
        public int CompareTo(RootComponent component)
        {
            if (this.initfamily == component.initfamily)
            {
                // Within a family, fewer missing requirements sorts first. For example, 0 missing
                // gives 0 and 2 missing gives -2, so (-2).CompareTo(0) puts the 0-missing
                // component first.
                return (component.objectMap.Count - component.types.Count).CompareTo(this.objectMap.Count - this.types.Count);
            }
            else return this.initfamily.CompareTo(component.InitFamily);
        }

        internal void SetArgument(RootComponent arg)
        {
            Type type;
            // Once all requirements are mapped, no more arguments are taken. The first provider of
            // a type is kept and later ones are ignored.
            if (!this.CanInit)
                if (arg.IsInTypes(this, out type))
                    if (!objectMap.ContainsKey(type))
                        objectMap.Add(type, (RootComponent)arg);
        }

        internal void RequireArgument(Type type)
        {
            // Keeps types distinct, so the count comparison in CanInit stays valid.
            if (types.Contains(type)) throw new Exception("Type already required");
            types.Add(type);
        }
        #endregion

        #region properties
        /// <summary>
        /// Components deriving straight from Component&lt;T&gt; keep this and load in the last
        /// family.
        /// </summary>
        InitFamily initfamily = InitFamily.Fifth;
        /// <summary>
        /// The family before which this component should be inialized.
        /// </summary>
        public InitFamily InitFamily
        {
            get
            {
                return initfamily;
            }
            set
            {
                this.initfamily = value;
            }
        }

        /// <summary>Whether the component has all required components.</summary>
        internal bool CanInit { get { return this.objectMap.Count == types.Count; } }
        internal List<Type> Types { get { return types; } }
        /// <summary>When overrited, gets whether the component has aborted init.</summary>
        public abstract bool InitAborted { get; }
        /// <summary>When overrided, gets whether the component has been initialized.</summary>
        public abstract bool Initialized { get; }
        internal abstract void OnLoaded(Brivevan.Cs.Lib.Controller.Controller controller);
        #endregion

        #region protected
        /// <summary>Gets whether an argument has aborted its inialization.</summary>
        /// <typeparam name="R">The argument's component data.</typeparam>
        protected bool IsAborted<R>()
        {
            // Only providers already mapped are found. Asking before the provider finished, or for
            // an unrequired type, throws.
            foreach (Type locType in objectMap.Keys)
            {
                if (typeof(R).Equals(locType))
                {
                    RootComponent c = objectMap[locType];
                    return c.InitAborted;
                }
            }
            throw new Exception("Argument type must be requested in constructor");
        }

        /// <summary>Gets an argument with a given type (its data).</summary>
        /// <typeparam name="R">The type (data) to retrieve that must be requested in constructor.</typeparam>
        /// <returns>The requested argument.</returns>
        protected R GetArgument<R>()
        {
            R component;
            // Throws when the provider aborted.
            if (!this.GetArgument<R>(out component))
                throw new Exception("Component init was aborted");
           return component;
        }

        /// <summary>Tries to get an argument with a given type (its data). Determining if init was aborted.</summary>
        /// <typeparam name="R">The type (data) to retrieve that must be requested in constructor.</typeparam>
        /// <param name="component">The type instance.</param>
        /// <returns>True, if component initialization was not aborted. False otherwise.</returns>
        protected bool GetArgument<R>(out R component)
        {
            foreach (Type locType in objectMap.Keys)
            {
                if (typeof(R).Equals(locType))
                {
                    RootComponent c = objectMap[locType];
                    // An aborted provider yields default(R) and false instead of throwing.
                    if (c.InitAborted)
                    {
                        component = default(R);
                        return false;
                    }

                    // Waits for the provider's pending async work, so data set inside its
                    // ExecuteAsync delegate is in place.
                    component = (R)objectMap[locType].WaitForSemaphore().Data;
                    return true;
                }
            }
            throw new Exception("Argument type must be requested in constructor");
        }
        #endregion
    }
}
