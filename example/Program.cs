/*
 * Seeds the locator's database, but only when this run creates it, with two servers and three
 * actions. It then prints each stored server's name and base URL and, for each argument, the full
 * URL of the action with that name. The seeding context is disposed before the managers run, so
 * its rows are already saved.
 */
using ServiceLocator.Managers;
using SL.BL.Utilities.Enums;
using SL.Model;
using System;

namespace Example
{
    /// <summary>
    /// Prints the locator's servers, then the full URL of each service name given as an argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (ServLocContext context = new ServLocContext())
            {
                // A new database gets its schema and a couple of servers with their actions.
                if (context.Database.EnsureCreated())
                {
                    ServerService lookups = new ServerService() { Name = "Lookups", URL = "http://localhost:5001/" };
                    ServerService notifications = new ServerService() { Name = "Notifications", URL = "http://localhost:5002/" };
                    // Only actions are added; EF Core saves the servers they reference and fills
                    // in each ServerServiceID.
                    context.ServiceAction.AddRange(
                        new ServiceAction() { Name = ServiceNamesEnum.Actions.GetContactTypes.ToString(), URL = "api/Lookups/ContactTypes", ServerService = lookups },
                        new ServiceAction() { Name = ServiceNamesEnum.Actions.GetVisitTypes.ToString(), URL = "api/Lookups/VisitTypes", ServerService = lookups },
                        new ServiceAction() { Name = ServiceNamesEnum.Actions.Notify.ToString(), URL = "api/Notifications/Notify", ServerService = notifications });
                    context.SaveChanges();
                }
            }

            foreach (var server in new ServerServiceManager().GetServerList())
            {
                Console.WriteLine(server.Key + ": " + server.Value);
            }

            ServiceActionManager actions = new ServiceActionManager();
            foreach (string name in args)
            {
                Console.WriteLine(name + ": " + actions.GetServiceURL(name));
            }
        }
    }
}
