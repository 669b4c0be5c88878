/*
 * Fills the quoting form with the opportunity's contacts and products, and closes the form with a
 * warning when either list is empty. BuildProductTable reads each opportunity product and saves
 * default values for two hardware fields through Update. It copies each product into a DataTable
 * held in productTable, binds that table to the grid through bindingSource, and then adds up the
 * line amounts. Custom field names are turned into aliases by searching the OpportunityProduct
 * field descriptors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuoting : DevExpress.XtraEditors.XtraForm
    {
        private void LoadContacts()
        {
            // An empty SortCriteria array is passed, so no sort criteria are given.
            var contacts = opportunity.GetContacts(new Act.Shared.Collections.SortCriteria[0]);
            if (contacts == null || contacts.Count == 0)
            {
                MessageBox.Show("Please add customer with contact.", App.TokenResolution.TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.Close();
            }
            else
            {
                ContactCombo.Properties.Items.Clear();
                // Contacts are added to the combo as IData objects and the first is selected, so
                // the combo has a selection whenever the form stays open.
                ContactCombo.Properties.Items.AddRange(((IEnumerable<Act.Shared.Collections.IData>)contacts).ToArray());
                ContactCombo.SelectedIndex = 0;
            }


        }
        private void BuildProductTable()
        {
            Act.Framework.CustomEntities.CustomEntityList<Act.Framework.Opportunities.OpportunityProduct> opportunityProducts =
                opportunity.GetProducts(new Act.Shared.Collections.SortCriteria[0]);

            // With no products the method returns before productTable is rebuilt, so the table and
            // the grid binding are left as they were.
            if (opportunityProducts.Count == 0)
            {
                MessageBox.Show("Please add products to the opportunity.", App.TokenResolution.TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.Close();
                return;
            }

            productTable = new DataTable();

            productTable.Columns.Add("ID", typeof(string));
            productTable.Columns.Add("Count", typeof(int));
            productTable.Columns.Add("Description", typeof(string));
            productTable.Columns.Add("Cost", typeof(decimal));
            productTable.Columns.Add("Price", typeof(decimal));
            productTable.Columns.Add("Discount", typeof(decimal));
            productTable.Columns.Add("Amount", typeof(decimal));
            productTable.Columns.Add("Hardware ID Used", typeof(bool));
            productTable.Columns.Add("HardwareIDDescription", typeof(string));

            foreach (Act.Framework.Opportunities.OpportunityProduct opr in opportunityProducts)
            {
                // A missing flag or description is filled with false or an empty string and saved
                // with Update before the row is built, so later reads find a value.
                var hardwareIDUsed = opr.Fields[ResolveFieldName("HardwareIDUsed"), Act.Framework.MutableEntities.FieldNameType.Alias] as Boolean?;
                if (hardwareIDUsed.HasValue == false)
                    opr.Fields[ResolveFieldName("HardwareIDUsed"), Act.Framework.MutableEntities.FieldNameType.Alias] = false;

                var hardwareIDDescription = opr.Fields[ResolveFieldName("HardwareIDDescription"), Act.Framework.MutableEntities.FieldNameType.Alias] as string;
                if (hardwareIDDescription == null)
                    opr.Fields[ResolveFieldName("HardwareIDDescription"), Act.Framework.MutableEntities.FieldNameType.Alias] = "";

                opr.Update();

                // The flag is read again after Update, and the null check at the row assignment
                // still covers a null result.
                var hado = opr.Fields[ResolveFieldName("HardwareIDUsed"), Act.Framework.MutableEntities.FieldNameType.Alias];

                DataRow row = productTable.NewRow();

                row["ID"] = opr.ID;
                row["Count"] = opr.Quantity;
                row["Description"] = opr.Name;
                row["Cost"] = opr.Cost;
                row["Price"] = opr.Price;
                row["Discount"] = opr.Discount;
                // Discount has its own column and does not enter Amount: with Price 10, Quantity 3
                // and Discount 5, Amount is 30.
                row["Amount"] = opr.Price * opr.Quantity;
                row["Hardware ID Used"] = hado != null && (bool)hado;
                row["HardwareIDDescription"] = opr.Fields[ResolveFieldName("HardwareIDDescription"), Act.Framework.MutableEntities.FieldNameType.Alias];

                productTable.Rows.Add(row);
            }
            // The table is bound before RefreshProductGrid, so the grid receives this data source
            // when it is refreshed.
            bindingSource.DataSource = productTable;

            RefreshProductGrid();
            SumLineTotals();
        }

        private void SumLineTotals()
        {
            decimal total = 0m;

            foreach (DataRow row in productTable.Rows)
            {
                // Each Amount goes through its string form and is parsed back to a decimal, so 30
                // becomes "30" and then 30m.
                total += decimal.Parse(row["Amount"].ToString());
            }
        }

        private void RefreshProductGrid()
        {
            // AddGridColumns runs before the grid gets its data source, and ConfigureGridColumns
            // runs after it.
            AddGridColumns();
            gridControlItems.DataSource = bindingSource;
            ConfigureGridColumns();
        }

        /// <summary>
        /// Returns the alias of the first OpportunityProduct field whose Name matches ignoring
        /// case, so "HardwareIDUsed" matches "hardwareidused". It throws when nothing matches, and
        /// each call scans the full descriptor list again.
        /// </summary>
        private string ResolveFieldName(string fieldName)
        {
            string result;
            Act.Framework.Database.FieldDescriptor fd = null;

            var fieldDescriptors = application.ActFramework.Fields.GetFields(Act.Framework.RecordType.OpportunityProduct);
            foreach (Act.Framework.Database.FieldDescriptor fdcn in fieldDescriptors)
            {
                // A descriptor with a null Name yields null here, which never equals the lowered
                // input, so that descriptor is skipped.
                string value = fdcn.Name?.ToLower();

                var found = value == fieldName.ToLower();

                if (found == true)
                {
                    fd = fdcn;
                    break;
                }
            }

            if (fd == null)
                throw new Exception("GetHardwareIDUsed" + fieldName);

            result = fd.Alias;

            return result;
        }

        /// <summary>
        /// Unlike ResolveFieldName, this searches the Opportunity mutable-entity descriptors with
        /// an exact, case-sensitive name match. It takes the first match and throws when there is
        /// none.
        /// </summary>
        private Act.Framework.MutableEntities.MutableEntityFieldDescriptor FindFieldDescriptor(string name)
        {
            Act.Framework.MutableEntities.MutableEntityFieldDescriptor result =
                            application.ActFramework.Opportunities.GetMutableEntityFieldDescriptors().ToList().FirstOrDefault(f => f.Name == name);

            if(result == null)
                throw new Exception("HardwareIDUsed not found." + @" Field: " + name);

            return result;
        }
    }
}
