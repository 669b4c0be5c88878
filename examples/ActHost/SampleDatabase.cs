// The example host's small sample database for the Act! stand-in (stubs/Act): the records the host would hold.
using System.Linq;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Opportunities;
using Act.Framework.Users;
using Act.UI;

namespace ActHost
{
    /// <summary>
    /// Every call to Open builds a new ActFramework and fills it with the same fixed records. The
    /// lookup helpers below find users and opportunities by the names written in Open, using First,
    /// which throws InvalidOperationException when no record has that name.
    /// </summary>
    public static class SampleDatabase
    {
        /// <summary>
        /// Open uses both names to create the opportunities, and the EmptyOpportunity lookup also
        /// uses EmptyOpportunityName, so changing a name here changes both sides.
        /// </summary>
        public const string OpportunityName = "Office Fit-out";
        public const string EmptyOpportunityName = "Empty Deal";

        /// <summary>The sample database in a new Act! application (also ActApplication.Instance and the ContextHandler), nobody logged on.</summary>
        public static ActApplication Open(bool withQuoteFields = false)
        {
            // Every field that Open and SetAddress write later is declared here first, each with
            // the same string as name and alias. Amount and Quantity go on opportunities, the five
            // business address fields on contacts, and the two HardwareID fields on opportunity
            // products.
            var framework = new ActFramework();
            var fields = framework.Fields;
            fields.Save(new FieldDescriptor("Amount", "Amount", RecordType.Opportunities, FieldDataType.Currency));
            fields.Save(new FieldDescriptor("Quantity", "Quantity", RecordType.Opportunities, FieldDataType.Decimal));
            foreach (var name in new[] { "Business Address 1", "Business Address 2", "Business City", "Business State", "Business Zip" })
                fields.Save(new FieldDescriptor(name, name, RecordType.Contact, FieldDataType.AnsiString));
            fields.Save(new FieldDescriptor("HardwareIDUsed", "HardwareIDUsed", RecordType.OpportunityProduct, FieldDataType.Bool));
            fields.Save(new FieldDescriptor("HardwareIDDescription", "HardwareIDDescription", RecordType.OpportunityProduct, FieldDataType.AnsiString));
            // This is off by default, so the database starts without the fields the plug-in's
            // schema would add; true adds them before any record is made.
            if (withQuoteFields)
                AddQuoteFields(fields);

            // Two users, each tied to its own contact. Administrator and StandardUser find them by
            // "Alex Admin" and "Sam Sales", so these user names must stay in step with those
            // lookups.
            var admin = new Contact(framework, "Alex Admin") { Company = "Quoting Demo Ltd", EmailAddress = "alex@quoting.example" };
            framework.Users.Add(new User("Alex Admin", framework.Roles.Role_Administrator, admin));
            var sales = new Contact(framework, "Sam Sales") { Company = "Quoting Demo Ltd", EmailAddress = "sam@quoting.example" };
            framework.Users.Add(new User("Sam Sales", framework.Roles.Role_Standard, sales));

            var jane = new Contact(framework, "Jane Buyer") { Company = "Acme Corp", EmailAddress = "jane@acme.example" };
            SetAddress(jane, "12 Main Street", "Suite 4", "Springfield", "IL", "62701");
            var john = new Contact(framework, "John Second") { Company = "Beta LLC", EmailAddress = "john@beta.example" };
            SetAddress(john, "9 Side Road", "", "Shelbyville", "IL", "62565");

            var opportunity = framework.Opportunities.CreateOpportunity(OpportunityName);
            opportunity.AddContact(jane);
            opportunity.AddContact(john);
            var desk = opportunity.AddProduct("Desk", 2m, 150m, 100m);
            // Product fields are addressed by alias here, and the opportunity fields below by
            // name; every descriptor above was saved with identical name and alias.
            desk.Fields["HardwareIDUsed", Act.Framework.MutableEntities.FieldNameType.Alias] = true;
            desk.Fields["HardwareIDDescription", Act.Framework.MutableEntities.FieldNameType.Alias] = "Height-adjustable";
            desk.Update();
            var chair = opportunity.AddProduct("Chair", 4m, 45.5m, 30m);
            // The chair gets HardwareIDUsed false and no description, so the opportunity holds one
            // product with hardware details and one without.
            chair.Fields["HardwareIDUsed", Act.Framework.MutableEntities.FieldNameType.Alias] = false;
            chair.Update();
            opportunity.Fields["Amount", Act.Framework.MutableEntities.FieldNameType.Name] = 1000m;
            opportunity.Fields["Quantity", Act.Framework.MutableEntities.FieldNameType.Name] = 1m;
            opportunity.Update();

            // It is created and updated with nothing added, which gives the opportunity without
            // products or contacts that EmptyOpportunity returns.
            framework.Opportunities.CreateOpportunity(EmptyOpportunityName).Update();

            // The application is built only after all records exist. Office Fit-out, not Empty
            // Deal, becomes the current opportunity, and no user is logged on yet.
            var app = new ActApplication(framework);
            app.ApplicationState.CurrentOpportunity = opportunity;
            return app;
        }

        /// <summary>The sample database with the administrator "Alex Admin" logged on (nothing else subscribed yet).</summary>
        public static ActApplication Create(bool withQuoteFields = false)
        {
            var app = Open(withQuoteFields);
            app.Logon(Administrator(app));
            return app;
        }

        public static User Administrator(ActApplication app) => app.ActFramework.Users.First(u => u.Name == "Alex Admin");

        /// <summary>A user without the administrator role.</summary>
        public static User StandardUser(ActApplication app) => app.ActFramework.Users.First(u => u.Name == "Sam Sales");

        /// <summary>The opportunity "Empty Deal": no products, no contacts.</summary>
        public static Opportunity EmptyOpportunity(ActApplication app) =>
            app.ActFramework.Opportunities.GetOpportunities().First(o => o.Name == EmptyOpportunityName);

        /// <summary>The fields the plug-in's Build Schema creates, with the same types and lengths.</summary>
        private static void AddQuoteFields(FieldDescriptorManager fields)
        {
            // A length of 0 adds no Length attribute. Of these fields, only Quote_No_PELTERIA
            // (50), PrimaryPriceImportType (100) and Express_Shipment (25) get one; the DateTime,
            // Bool, Integer and the three OpportunityContact Character fields are saved without.
            Save(fields, "Quote_No_PELTERIA", FieldDataType.AnsiString, RecordType.Opportunities, 50);
            Save(fields, "Quote_Expiration_Date", FieldDataType.DateTime, RecordType.Opportunities, 0);
            Save(fields, "Default_Quote_No", FieldDataType.Bool, RecordType.Opportunities, 0);
            Save(fields, "PrimaryPriceImportType", FieldDataType.AnsiString, RecordType.Opportunities, 100);
            Save(fields, "Express_Shipment", FieldDataType.AnsiString, RecordType.Opportunities, 25);
            Save(fields, "Office_Footage", FieldDataType.Integer, RecordType.Opportunities, 0);
            Save(fields, "Warehouse_Footage", FieldDataType.Integer, RecordType.Opportunities, 0);
            Save(fields, "Attn_Fax_Email", FieldDataType.Character, RecordType.OpportunityContact, 0);
            Save(fields, "Attn_Name", FieldDataType.Character, RecordType.OpportunityContact, 0);
            Save(fields, "Attn_Phone", FieldDataType.Character, RecordType.OpportunityContact, 0);
        }

        /// <summary>
        /// Name and alias are both set to name. A length above 0 is attached as a LengthAttribute,
        /// while 0 or less leaves the descriptor without one: Express_Shipment with 25 gets
        /// LengthAttribute(25), and Office_Footage with 0 gets none.
        /// </summary>
        private static void Save(FieldDescriptorManager fields, string name, FieldDataType type, RecordType recordType, int length)
        {
            var descriptor = new FieldDescriptor(name, name, recordType, type);
            if (length > 0)
                descriptor.Attributes[FieldProperty.Length] = new LengthAttribute(length);
            fields.Save(descriptor);
        }

        /// <summary>
        /// default(FieldNameType) passes the enum's zero value instead of naming Name or Alias. All
        /// five fields are written before the single Update, and an empty string is written as
        /// given, not skipped.
        /// </summary>
        private static void SetAddress(Contact contact, string line1, string line2, string city, string state, string zip)
        {
            var f = contact.Fields;
            f["Business Address 1", default(Act.Framework.MutableEntities.FieldNameType)] = line1;
            f["Business Address 2", default(Act.Framework.MutableEntities.FieldNameType)] = line2;
            f["Business City", default(Act.Framework.MutableEntities.FieldNameType)] = city;
            f["Business State", default(Act.Framework.MutableEntities.FieldNameType)] = state;
            f["Business Zip", default(Act.Framework.MutableEntities.FieldNameType)] = zip;
            contact.Update();
        }
    }
}
