// Stands in for the Act! SDK (Act.Framework.Users: users and roles), part of the Act! CRM host program, which is not rebuilt here.
using System;
using Act.Framework.Contacts;

namespace Act.Framework.Users
{
    public class Role
    {
        public Role(int roleId, string name)
        {
            RoleID = roleId;
            Name = name;
        }

        public int RoleID { get; }
        public string Name { get; }

        public override string ToString() => Name;
    }

    public class RoleManager
    {
        public Role Role_Administrator { get; } = new Role(1, "Administrator");
        public Role Role_Manager { get; } = new Role(2, "Manager");
        public Role Role_Standard { get; } = new Role(3, "Standard");
    }

    public class User
    {
        public User(string name, Role role, Contact contact)
        {
            Name = name;
            Role = role;
            Contact = contact;
        }

        public Guid ID { get; } = Guid.NewGuid();
        public string Name { get; }
        public Role Role { get; set; }
        /// <summary>The user's own contact record ("My Record").</summary>
        public Contact Contact { get; }

        public override string ToString() => Name;
    }
}
