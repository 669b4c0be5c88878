// Stands in for the Act! SDK (Act.Framework.Opportunities, Act.Framework.Contacts), part of the Act! CRM host
// program, which is not rebuilt here. Opportunities hold their contacts and products in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Act.Framework.Contacts;
using Act.Framework.CustomEntities;
using Act.Framework.Database;
using Act.Framework.MutableEntities;
using Act.Shared.Collections;

namespace Act.Framework.Contacts
{
    public class Contact : MutableEntity, IData
    {
        public Contact(ActFramework framework, string fullName) : base(framework, RecordType.Contact)
        {
            FullName = fullName;
        }

        public string FullName { get; set; }
        public string Company { get; set; }

        /// <summary>The contact's e-mail address when it is a valid one, otherwise null.</summary>
        public string ValidEmailAddress => IsValidEmail(EmailAddress) ? EmailAddress : null;
        public string EmailAddress { get; set; }

        private static bool IsValidEmail(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
                return false;
            int at = address.IndexOf('@');
            return at > 0 && at == address.LastIndexOf('@') && address.IndexOf('.', at) > at + 1 && !address.EndsWith(".") && !address.Contains(" ");
        }

        public override string ToString() => FullName;
    }

    public class ContactList : DataList<IData>
    {
        public ContactList(IEnumerable<Contact> contacts) : base(contacts)
        {
        }
    }
}

namespace Act.Framework.Opportunities
{
    public class Opportunity : MutableEntity, IData
    {
        private readonly List<Contact> contacts = new List<Contact>();
        private readonly List<OpportunityProduct> products = new List<OpportunityProduct>();
        private DateTime estimatedCloseDate, actualCloseDate;

        public Opportunity(ActFramework framework, string name) : base(framework, RecordType.Opportunities)
        {
            Name = name;
        }

        public string Name { get; set; }
        public DateTime EstimatedCloseDate { get => estimatedCloseDate; set { estimatedCloseDate = value; MarkDirty(); } }
        public DateTime ActualCloseDate { get => actualCloseDate; set { actualCloseDate = value; MarkDirty(); } }

        /// <summary>
        /// The sortCriteria argument is ignored in this stub, so contacts come back in the order
        /// AddContact added them, unlike the SDK, which orders the list by the criteria given.
        /// </summary>
        public ContactList GetContacts(SortCriteria[] sortCriteria) => new ContactList(contacts);

        /// <summary>
        /// The sortCriteria argument is ignored in this stub, so products come back in the order
        /// AddProduct added them, unlike the SDK, which orders the list by the criteria given.
        /// </summary>
        public CustomEntityList<OpportunityProduct> GetProducts(SortCriteria[] sortCriteria) => new CustomEntityList<OpportunityProduct>(products);

        public void AddContact(Contact contact) => contacts.Add(contact);

        public OpportunityProduct AddProduct(string name, decimal quantity, decimal price, decimal cost, decimal discount = 0m)
        {
            var product = new OpportunityProduct(Framework, this) { Name = name, Quantity = quantity, Price = price, Cost = cost, Discount = discount };
            products.Add(product);
            return product;
        }

        public override string ToString() => Name;
    }

    public class OpportunityProduct : CustomEntity
    {
        internal OpportunityProduct(ActFramework framework, Opportunity opportunity) : base(framework, RecordType.OpportunityProduct)
        {
            Opportunity = opportunity;
        }

        public Opportunity Opportunity { get; }
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
        public decimal Discount { get; set; }

        public override string ToString() => Name;
    }

    public class OpportunityList : DataList<Opportunity>
    {
        public OpportunityList(IEnumerable<Opportunity> opportunities) : base(opportunities)
        {
        }
    }

    public class OpportunityManager : MutableEntityManager
    {
        private readonly List<Opportunity> opportunities = new List<Opportunity>();

        public OpportunityManager(ActFramework framework) : base(framework, RecordType.Opportunities)
        {
        }

        public Opportunity CreateOpportunity(string name)
        {
            var opportunity = new Opportunity(Framework, name);
            opportunities.Add(opportunity);
            return opportunity;
        }

        public OpportunityList GetOpportunities() => new OpportunityList(opportunities);

        public OpportunityList GetOpportunityAsOpportunityList(Opportunity opportunity) => new OpportunityList(new[] { opportunity });
    }

    /// <summary>The product catalogue's side of the framework: the fields products have.</summary>
    public class ProductManager
    {
        private readonly ActFramework framework;

        public ProductManager(ActFramework framework)
        {
            this.framework = framework;
        }

        public FieldDescriptor[] GetFieldDescriptors() => framework.Fields.GetFields(RecordType.OpportunityProduct).Cast<FieldDescriptor>().ToArray();
    }
}
