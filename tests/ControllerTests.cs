/*
 * Checks the component controller. Each component declares the type of data it produces and the
 * components it requires; components may be added in any order and are initialised when the Loader
 * form runs. The Init class in the plug-in namespace lets this test assembly act as a plug-in:
 * copied into a folder, it is found by AddFromDirectory, which takes the cPlugin it returns. Each
 * Init records its letter in the static order list, and tests that assert on that list clear it
 * first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Controller;
using Xunit;

namespace Brivevan.Cs.Plugins.Zydesk
{
    /// <summary>The entry point the controller looks for in a plug-in assembly.</summary>
    public static class Init
    {
        /// <summary>
        /// The returned cPlugin requires cHost's StringBuilder, which the plug-in test adds to the
        /// controller before reading the directory.
        /// </summary>
        public static IEnumerable<RootComponent> GetComponents()
        {
            return new RootComponent[] { new global::Zydesk.Tests.ControllerTests.cPlugin() };
        }
    }
}

namespace Zydesk.Tests
{
    /// <summary>A part of the program, handed to the components that require its type.</summary>
    internal sealed class Given<T> : Component_i<T>
    {
        private readonly T value;
        public Given(T value) { this.value = value; }
        protected override void Init(out T data) { data = value; }
    }

    public class ControllerTests
    {
        public class A { }
        public class B { public A From; }
        public class C { }
        public class D { }
        public class E { }
        public class Missing { }
        public class PluginData { }

        /// <summary>
        /// Static because Init runs inside the component classes; it is shared by all tests, so
        /// each test that asserts on it clears it first.
        /// </summary>
        private static readonly List<string> order = new List<string>();

        public class cA : Component_i<A>
        {
            protected override void Init(out A data) { order.Add("A"); data = new A(); }
        }
        public class cB : Component_ii<B>
        {
            /// <summary>
            /// Declaring the requirement in the constructor makes cA initialise before cB.
            /// GetArgument&lt;A&gt; in Init then returns cA's data, which the first test checks
            /// with Assert.Same.
            /// </summary>
            public cB() { _RequireComponent_i<A, cA>(); }
            protected override void Init(out B data) { order.Add("B"); data = new B { From = GetArgument<A>() }; }
        }
        public class cC : Component_ii<C>
        {
            public cC() { _RequireComponent_ii<B, cB>(); }
            protected override void Init(out C data) { order.Add("C"); data = new C(); }
        }
        public class cD : Component_v<D>
        {
            protected override void Init(out D data) { order.Add("D"); data = new D(); }
        }
        public class cE : Component_iii<E>
        {
            protected override void Init(out E data) { order.Add("E"); data = new E(); }
        }
        public class cMissing : Component_i<Missing>
        {
            protected override void Init(out Missing data) { data = new Missing(); }
        }
        public class cNeedsMissing : Component_ii<D>
        {
            /// <summary>
            /// cNeedsMissing needs Missing, and cNeedsD needs cNeedsMissing's D, forming a chain
            /// that the left-out and cancelled tests break at its first link.
            /// </summary>
            public cNeedsMissing() { _RequireComponent_i<Missing, cMissing>(); }
            protected override void Init(out D data) { order.Add("NeedsMissing"); data = new D(); }
        }
        public class cNeedsD : Component_ii<E>
        {
            public cNeedsD() { _RequireComponent_ii<D, cNeedsMissing>(); }
            protected override void Init(out E data) { order.Add("NeedsD"); data = new E(); }
        }
        /// <summary>Host component whose data type (from the framework) the plug-in copy shares.</summary>
        public class cHost : Component_i<System.Text.StringBuilder>
        {
            protected override void Init(out System.Text.StringBuilder data) { data = new System.Text.StringBuilder(); }
        }
        public class cPlugin : Component_ii<PluginData>
        {
            public cPlugin() { _RequireComponent_i<System.Text.StringBuilder, cHost>(); }
            protected override void Init(out PluginData data) { data = new PluginData(); }
        }

        /// <summary>Runs the controller's components through its Loader form, as the program's splash screen does.</summary>
        internal static void Load(Controller controller)
        {
            // Loader is a Windows Forms form, so it gets its own thread and message loop, and
            // Application.Run returns only once the form closes after loading. Any exception is
            // carried back and asserted null, and the 30-second Join stops a hang from blocking
            // the run.
            Exception error = null;
            var t = new Thread(() =>
            {
                try { Application.Run(new Loader(controller)); }
                catch (Exception ex) { error = ex; }
            });
            t.Start();
            Assert.True(t.Join(30000), "loader did not finish");
            Assert.Null(error);
        }

        [Fact]
        public void ComponentsInitialiseInFamilyAndDependencyOrder()
        {
            order.Clear();
            var controller = new Controller();
            B loaded = null;
            // The loader for B raises Initialized with B's data, captured here to check which A
            // that data holds.
            controller.GetLoader<B>().Initialized += (s, e) => loaded = e.Data;
            controller.AddComponent(new cD());
            controller.AddComponent(new cC());
            controller.AddComponent(new cE());
            controller.AddComponent(new cB());
            var a = new cA();
            controller.AddComponent(a);
            Load(controller);
            // The components were added as D, C, E, B, A, yet they are expected to start as A, B,
            // C, E, D. That means they start by the family of their base class, and within a
            // family after what they require.
            Assert.Equal(new[] { "A", "B", "C", "E", "D" }, order.ToArray());
            Assert.True(controller.AllInitialized);
            // a.TData is the A that cA produced, so B's From must be that very object.
            Assert.Same(a.TData, loaded.From);
        }

        [Fact]
        public void PluginAssemblyComponentsJoinFromPlugInsDirectory()
        {
            // A relative folder whose name starts with PlugIns and is unique for each run.
            string dir = "PlugIns" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(dir);
            try
            {
                // The test assembly itself is copied in as the plug-in, next to a text file that
                // the controller must pass over without failing.
                File.Copy(typeof(ControllerTests).Assembly.Location, Path.Combine(dir, "TestPlugin.dll"));
                File.WriteAllText(Path.Combine(dir, "readme.txt"), "not an assembly");
                var controller = new Controller();
                var loaded = new List<string>();
                controller.ComponentLoaded += (s, e) => loaded.Add(e.Component.ToString());
                controller.AddComponent(new cHost());
                controller.AddFromDirectory(dir);
                // Two components are counted: cHost and the cPlugin from Init. The text file adds
                // none.
                Assert.Equal(2, controller.ComponentsCount);
                Load(controller);
                Assert.True(controller.AllInitialized);
                // ComponentLoaded is expected to fire host first, then plug-in, which is the order
                // its requirement demands.
                Assert.Equal(new[] { typeof(cHost).FullName, typeof(cPlugin).FullName }, loaded.ToArray());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ALeftOutComponentCancelsWhatRequiresItWhileTheOthersInitialise()
        {
            // As Main leaves out a component whose class cannot be loaded (WPF under Mono).
            order.Clear();
            var controller = new Controller();
            // LeftOutComponent names Missing but produces nothing. cNeedsMissing, and through it
            // cNeedsD, are expected not to run, while A, B and C start, AllInitialized is true and
            // ErrorMsg stays empty.
            controller.AddComponent(new cNeedsD());
            controller.AddComponent(new LeftOutComponent(typeof(Missing).FullName));
            controller.AddComponent(new cNeedsMissing());
            controller.AddComponent(new cA());
            controller.AddComponent(new cC());
            controller.AddComponent(new cB());
            Load(controller);
            Assert.Equal(new[] { "A", "B", "C" }, order.ToArray());
            Assert.True(controller.AllInitialized);
            Assert.Equal("", controller.ErrorMsg);
        }

        [Fact]
        public void MissingOrCancelledRequirementLeavesDependantsPending()
        {
            order.Clear();
            var controller = new Controller();
            // Cancelling cMissing before it loads leaves cNeedsMissing waiting for it, and cC
            // waiting for a B that no component provides. Unlike the left-out case, this leaves
            // AllInitialized false and ErrorMsg naming both pending components and the removed
            // requirement.
            controller.BeforeComponentLoad += (s, e) => e.Cancel = e.Component is cMissing;
            controller.AddComponent(new cMissing());
            controller.AddComponent(new cNeedsMissing());
            controller.AddComponent(new cA());
            controller.AddComponent(new cC());
            Load(controller);
            Assert.Equal(new[] { "A" }, order.ToArray());
            Assert.False(controller.AllInitialized);
            Assert.Equal(2, controller.ComponentsCount);
            string msg = controller.ErrorMsg;
            Assert.Contains("Component not initialized " + typeof(cNeedsMissing).FullName, msg);
            Assert.Contains("Removed component " + typeof(cMissing).FullName + " is required by " + typeof(cNeedsMissing).FullName, msg);
            Assert.Contains("Component not initialized " + typeof(cC).FullName, msg);
        }

        public class cAsyncFails : Component_i<C>
        {
            /// <summary>
            /// The data is set before ExecuteAsync throws; the test expects that failure not to
            /// stop cNeedsAsync, whose GetArgument&lt;C&gt; needs that data.
            /// </summary>
            protected override void Init(out C data) { data = new C(); ExecuteAsync(() => { throw new InvalidOperationException("read failed"); }); }
        }
        public class cNeedsAsync : Component_ii<E>
        {
            public cNeedsAsync() { _RequireComponent_i<C, cAsyncFails>(); }
            protected override void Init(out E data) { GetArgument<C>(); data = new E(); }
        }

        [Fact]
        public void AsyncWorkThatThrowsStillLetsDependantsLoad()
        {
            var controller = new Controller();
            controller.AddComponent(new cAsyncFails());
            controller.AddComponent(new cNeedsAsync());
            Load(controller);
            Assert.True(controller.AllInitialized);
        }
    }
}
