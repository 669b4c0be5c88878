// Stands in for the Act! SDK (Act.Framework.ActFramework), part of the Act! CRM host program, which is not rebuilt here.
// A plain in-memory Act! database: schema, opportunities, histories, users and roles live in this object only.
using System.Collections.Generic;
using Act.Framework.Database;
using Act.Framework.Histories;
using Act.Framework.Opportunities;
using Act.Framework.PickLists;
using Act.Framework.SupplementalFiles;
using Act.Framework.Users;

namespace Act.Framework
{
    public enum RecordType
    {
        Contact,
        Company,
        Group,
        Opportunities,
        OpportunityContact,
        OpportunityProduct,
        Product,
        History
    }

    public class ActFramework
    {
        public ActFramework()
        {
            Database = new DatabaseManager();
            Fields = new FieldDescriptorManager();
            Opportunities = new OpportunityManager(this);
            PickLists = new PickListManager();
            Roles = new RoleManager();
            Histories = new HistoryManager(this);
            SupplementalFileManager = new SupplementalFileManager();
            Products = new ProductManager(this);
        }

        public DatabaseManager Database { get; }
        public FieldDescriptorManager Fields { get; }
        public OpportunityManager Opportunities { get; }
        public PickListManager PickLists { get; }
        public RoleManager Roles { get; }
        public HistoryManager Histories { get; }
        public SupplementalFileManager SupplementalFileManager { get; }
        public ProductManager Products { get; }

        /// <summary>The users of this database (the host logs one of them on).</summary>
        public List<User> Users { get; } = new List<User>();

        /// <summary>The logged-on user; null while nobody is logged on.</summary>
        public User CurrentUser { get; internal set; }
    }
}
