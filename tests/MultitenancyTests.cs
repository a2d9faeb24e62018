/*
 * Tests the multitenancy library against the shared SQL Server fixture: the SQL connection string,
 * the master resource's start sequence with tenant controllers started in a separate step, and
 * connection sharing in the Zygo pool. The master test builds a service folder for the fixture's
 * port and lets the master create one Controller per tenant through the supplied factory. It
 * deletes the folder afterwards. The pool test reaches the pool type and its Acquire and Release
 * overloads by reflection and uses a TenantResource created without running a constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Brivevan.Common.Multitenancy;
using Brivevan.Common.Multitenancy.Db;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// IClassFixture hands the same SqlServerFixture to every test in this class.
    /// </summary>
    public class MultitenancyTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture sql;

        public MultitenancyTests(SqlServerFixture sql)
        {
            this.sql = sql;
        }

        /// <summary>
        /// A minimal controller whose Running flag shows whether the master has started or stopped
        /// it.
        /// </summary>
        private class Controller : ITenantResourceController
        {
            public bool Running { get; private set; }
            public event EventHandler<EventArgs> RunningChanged;
            public void Start() => Running = true;
            public void Stop() => Running = false;
            public void RefreshResources() { }
        }

        [Fact]
        public void ConnectionStringCarriesTheSqlLoginPassword()
        {
            // The server string includes the port after the comma. The login, password and
            // database are passed in that order.
            string connectionString = SqlConfig.Create("127.0.0.1,1433", "zydesk", "secret", "ZYDB").GetConnectionString();

            Assert.Contains("Password=secret", connectionString);
        }

        [Fact]
        public void ControllersLeftStoppedAtStartRunOnceStarted()
        {
            MasterResource master = null;
            string folder = ChatTests.ServiceFolder(sql.Port);
            try
            {
                var controllers = new List<Controller>();
                master = new MasterResource(folder, "ZyChat");
                // Adds are locked so that concurrent factory calls cannot corrupt the list. With
                // false passed here, the controllers made during Start are left not running, which
                // the next asserts check.
                master.SetControllerConstructor(tenant => { var controller = new Controller(); lock (controllers) controllers.Add(controller); return controller; }, false);
                master.Start();
                Assert.NotEmpty(controllers);
                Assert.All(controllers, controller => Assert.False(controller.Running));

                // Starting the controllers explicitly sets Running on each one, and the master
                // then reports Established.
                master.StartTenantResourceControllers();
                Assert.All(controllers, controller => Assert.True(controller.Running));
                Assert.Equal(MasterState.Established, master.State);
            }
            finally
            {
                // The null check covers a constructor that threw before master was assigned. The
                // service folder is deleted recursively either way.
                master?.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TenantReleaseKeepsZygoConnectionOfUntrackedCaller()
        {
            // The master's own client acquires without a tenant; a tenant on the same bus shares it.
            Type poolType = typeof(MasterResource).Assembly.GetType("Brivevan.Common.Multitenancy.Zygo.ZygoConnectionPool");
            // The pool is built with UTF-8 and the other constructor arguments shown.
            object pool = Activator.CreateInstance(poolType, Encoding.UTF8, false, "test");
            MethodInfo acquire = poolType.GetMethod("Acquire", new[] { typeof(string), typeof(int) });
            MethodInfo acquireForTenant = poolType.GetMethod("Acquire", new[] { typeof(TenantResource), typeof(string), typeof(int) });
            // GetUninitializedObject skips every constructor, so this tenant is only an object to
            // pass to the pool.
            var tenant = (TenantResource)FormatterServices.GetUninitializedObject(typeof(TenantResource));

            object master = acquire.Invoke(pool, new object[] { "127.0.0.1", 9 });
            try
            {
                // For the same host and port, a tenant's Acquire returns the very connection the
                // untracked caller already holds.
                Assert.Same(master, acquireForTenant.Invoke(pool, new object[] { tenant, "127.0.0.1", 9 }));
                poolType.GetMethod("Release", new[] { typeof(TenantResource) }).Invoke(pool, new object[] { tenant });

                // Releasing the tenant must leave the untracked caller's connection in place, so
                // the next untracked Acquire returns the same object.
                Assert.Same(master, acquire.Invoke(pool, new object[] { "127.0.0.1", 9 }));
            }
            finally
            {
                // The connection is released through the overload that takes its own type, which
                // ends the untracked hold.
                poolType.GetMethod("Release", new[] { master.GetType() }).Invoke(pool, new[] { master });
            }
        }
    }
}
