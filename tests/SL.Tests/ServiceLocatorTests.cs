/*
 * Gives each test its own SQLite file in the temp folder. The constructor points
 * SERVLOC_CONNECTION at it, creates the schema and seeds Lookups with one action and Billing with
 * none; Dispose clears the variable and deletes the file. The managers are checked on the server
 * list, URL joining and an unknown name.
 */
using ServiceLocator.Managers;
using SL.BL.Utilities.Enums;
using SL.Model;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SL.Tests
{
    /// <summary>
    /// Runs the managers on a temporary SQLite database that SERVLOC_CONNECTION points at.
    /// </summary>
    public class ServiceLocatorTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps tests from sharing a database file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public ServiceLocatorTests()
        {
            // Set before the context below is made, because OnConfiguring reads the variable each
            // time a context is configured.
            Environment.SetEnvironmentVariable("SERVLOC_CONNECTION", "Data Source=" + _file);
            using (ServLocContext context = new ServLocContext())
            {
                context.Database.EnsureCreated();
                ServerService lookups = new ServerService() { Name = "Lookups", URL = "http://lookups/" };
                // Billing has no actions, so the server list must also include servers that no
                // action refers to.
                context.ServerService.Add(new ServerService() { Name = "Billing", URL = "http://billing/" });
                context.ServiceAction.Add(new ServiceAction() { Name = "GetVisitTypes", URL = "api/VisitTypes", ServerService = lookups });
                context.SaveChanges();
            }
        }

        public void Dispose()
        {
            // With the variable cleared, later contexts fall back to servloc.db in the working
            // folder.
            Environment.SetEnvironmentVariable("SERVLOC_CONNECTION", null);
            File.Delete(_file);
        }

        [Fact]
        public void GetServerList_MapsEachNameToItsUrl()
        {
            Dictionary<string, string> servers = new ServerServiceManager().GetServerList();

            Assert.Equal(new Dictionary<string, string>() { { "Lookups", "http://lookups/" }, { "Billing", "http://billing/" } }, servers);
        }

        [Fact]
        public void GetServiceURL_JoinsServerAndActionUrls_AndThrowsForUnknownName()
        {
            ServiceActionManager manager = new ServiceActionManager();

            Assert.Equal("http://lookups/api/VisitTypes", manager.GetServiceURL(ServiceNamesEnum.Actions.GetVisitTypes.ToString()));
            ServiceAction row = manager.GetServiceRow("GetVisitTypes");
            Assert.Equal("api/VisitTypes", row.URL);
            Assert.Equal("Lookups", row.ServerService.Name);
            // Notify has no stored row, so the lookup throws instead of returning null or an empty
            // URL.
            Assert.Throws<NullReferenceException>(() => manager.GetServiceURL(ServiceNamesEnum.Actions.Notify.ToString()));
        }
    }
}
