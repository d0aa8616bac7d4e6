using System;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Validation;

namespace VALRELIO.Studio.Common.Examples
{
    /// <summary>
    /// Uses the shared context the way a studio does: hidden roots from a resource folder, dirty
    /// objects recorded while editing, and validation messages.
    /// Usage: StudioExample.exe RESOURCE_FOLDER
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            StudioGlobalContext.ResourcePaths.Add(args.Length > 0 ? args[0] : ".");
            Console.WriteLine("Hidden roots: " + string.Join(", ", StudioGlobalContext.HideRoots));

            // Renaming an entity touches the query that reads it and the page that shows the query.
            var context = new StudioContext();
            context.DirtyObjects.Add("Entity.Customer", "Query.CustomerList", DirtyState.Modify);
            context.DirtyObjects.Add("Query.CustomerList", "Page.Customers", DirtyState.Modify);
            context.DirtyObjects.Add("Entity.Customer", "Table.CUSTOMER_OLD", DirtyState.Delete);
            Console.WriteLine("Modified by Entity.Customer: " + string.Join(", ",
                context.DirtyObjects.GetRefMetadata<string>("Entity.Customer", DirtyState.Modify)));
            Console.WriteLine("Dependents of Entity.Customer: " + context.DirtyObjects.GetRefCount<string>("Entity.Customer"));

            MessageContainer messages = context.MessageContainer;
            messages.Add(new ValidationMessage { FullName = "Entity.Customer", Level = Level.Error, Description = "Name is empty" });
            messages.Add(new ValidationMessage { FullName = "Entity.Customer", Level = Level.Warn, Description = "No alias" });
            messages.Add(new ValidationMessage { FullName = "Page.Customers", Level = Level.Info, Description = "Not in a menu" });
            Console.WriteLine("Messages: {0} errors, {1} warnings, {2} infos",
                messages.ErrorCount, messages.WarningCount, messages.InfoCount);
        }
    }
}
