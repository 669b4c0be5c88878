/*
 * Adds quoting support to the Act host application. OnLoad hooks logon and logoff. After logon,
 * once license initialization succeeds, a Quoting button goes on the Database command bar, and for
 * administrators a schema-build command goes under it. Each time an opportunity or contact view
 * loads, a Quote item is added to the Tools and Help menus. Building the schema creates the custom
 * opportunity and opportunity-contact fields that CheckFields later looks for by the names in the
 * two lists filled by the constructor. The Quote item opens a modal quoting form for the current
 * opportunity only when those fields all exist.
 */
using Act.Framework;
using Act.Framework.Database;
using Act.Framework.Entities;
using Act.Framework.MutableEntities;
using Act.Framework.Opportunities;
using Act.Shared.UI;
using Act.UI;
using Act.UI.Forms;
using Act.UI.Forms.Application;
using Act.UI.Forms.Opportunities;
using Act.UI.Forms.Reports;
using Act.UI.Services;
using Act.UI.Services.Reporting;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Act.UI.Core;
using CYLERIA.UI.Forms.Quoting;
using Act.UI.Core.Utilities.Globalization;
using Act.UI.Forms.Layout.Base;
using Act.Framework.PickLists;
using Newtonsoft.Json;

namespace GarmeLio
{
    public class QuoteMain : IPlugin
    {
        /// <summary>
        /// Set in OnLoad; every other member dereferences it, so none of them may run before the
        /// host calls OnLoad.
        /// </summary>
        private ActApplication _actApplication;
        /// <summary>
        /// Reset to false by the constructor and on each logon; while it is true, ActApp_ViewLoaded
        /// returns without adding the Quote menu item.
        /// </summary>
        private bool IsForm_Closed;
        /// <summary>
        /// Compared case-insensitively against opportunity field display names in CheckFields, so
        /// these names must match the names tsBuild_Click passes to CreateField, or the Quote
        /// command keeps reporting missing fields.
        /// </summary>
        private List<string> OpportunitiesFields;
        /// <summary>
        /// Looked up one by one with FieldDescriptorCollection.Find in CheckFields; must match the
        /// OpportunityContact fields created in tsBuild_Click.
        /// </summary>
        private List<string> OpportunityContactsFields;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsBuild_Click(string From)
        {
            bool confirm;
            confirm = MessageBox.Show($"Do You Want to Update Schema ?", "Quoting", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes;
            if (!confirm)
                return;

            try
            {
                this._actApplication.ActFramework.Database.LockDatabase(DatabaseLockReason.BuildDatabase);
                this._actApplication.ActFramework.Fields.SuspendSchemaChangeNotification();

                // A length of 50 becomes a LengthAttribute; the zero lengths used for the date,
                // bool and integer fields below leave the length attribute unset.
                CreateField("Quote_No_PELTERIA", FieldDataType.AnsiString, RecordType.Opportunities, 50, false, "", null);
                CreateField("Quote_Expiration_Date", FieldDataType.DateTime, RecordType.Opportunities, 0, false, "", null);
                CreateField("Default_Quote_No", FieldDataType.Bool, RecordType.Opportunities, 0, false, "", null);
                CreateField("PrimaryPriceImportType", FieldDataType.AnsiString, RecordType.Opportunities, 100, false, "", null);

                CreateField("Express_Shipment", FieldDataType.AnsiString, RecordType.Opportunities, 25, false, "", null);
                CreateField("Office_Footage", FieldDataType.Integer, RecordType.Opportunities, 0, false, "", null);
                CreateField("Warehouse_Footage", FieldDataType.Integer, RecordType.Opportunities, 0, false, "", null);


                // Character fields are created with length 0, so CreateField attaches no
                // LengthAttribute to them.
                CreateField("Attn_Fax_Email", FieldDataType.Character, RecordType.OpportunityContact, 0, false, "", null);
                CreateField("Attn_Name", FieldDataType.Character, RecordType.OpportunityContact, 0, false, "", null);
                CreateField("Attn_Phone", FieldDataType.Character, RecordType.OpportunityContact, 0, false, "", null);

                // Builds a comma list of every configured opportunity field name with a trailing
                // comma, for example "Quote_No_PELTERIA,...,Warehouse_Footage,", whether or not
                // each field was created just now.
                var fail = "";
                foreach(var filed in OpportunitiesFields)
                {
                    fail =fail + filed +",";
                }
                MessageBox.Show(fail, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                // An exception from any CreateField call stops the remaining calls; fields saved
                // before it stay in the schema.
                MessageBox.Show($"{e.Message}", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The finally block runs after success or failure alike, so the database lock and
                // suspended notifications are always released, and RefreshSchema(true) picks up
                // whatever fields were saved.
                this._actApplication.ActFramework.Database.UnlockDatabase();
                this._actApplication.ActFramework.Fields.ResumeSchemaChangeNotification();
                this._actApplication.ActFramework.Fields.RefreshSchema(true);

                // Lets pending window messages run before the handler returns.
                Application.DoEvents();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckFields()
        {
            try
            {
                var opportunityfields = this._actApplication.ActFramework.Opportunities.GetMutableEntityFieldDescriptors();
                foreach (var item in OpportunitiesFields)
                {
                    // Lowercasing both sides makes, for example, "office_footage" match
                    // "Office_Footage".
                    var exist = opportunityfields.FirstOrDefault(x => x.DisplayName.ToLower() == item.ToLower());
                    if(exist == null)
                    {
                        Logger.Instance.Log( "missing field in Opportunities" + item);
                        return false;
                    }
                }

                var fields = this._actApplication.ActFramework.Fields.GetFields(RecordType.OpportunityContact);
                foreach(var item in OpportunityContactsFields)
                {
                    var exist = fields.Find(item);
                    if(exist == null)
                    {
                        Logger.Instance.Log("missing field in OpportunityContact" + item);
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void OnLoad(ActApplication actApp)
        {
            _actApplication = actApp;
             actApp.AfterLogon += new EventHandler(this.ActApp_AfterLogon);
            actApp.BeforeLogoff += new EventHandler(this.ActApp_BeforeLogoff);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActApp_BeforeLogoff(object sender, EventArgs e)
        {
            Remove_ToolBar("MenuItem_Quoting");
            _actApplication.ViewLoaded -= new ViewEventHandler(this.ActApp_ViewLoaded);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void Remove_ToolBar(string Name)
        {
            try
            {
                var menuItem = _actApplication.Explorer.CommandBarCollection["Database"].ControlCollection.Find(Name);
                _actApplication.Explorer.CommandBarCollection["Database"].ControlCollection.Remove(menuItem);
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void ActApp_AfterLogon(object sender, EventArgs e)
        {
            try
            {

                // Check is always true here, so the version parse and license initialization
                // always run.
                var Check = true;
                if (Check)
                {
                    var version = _actApplication.ProductVersion;
                    var Version_S = version.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                    // Takes the major part of the version, for example "24.0.1" gives 24; a
                    // non-numeric first part throws a FormatException, which the outer catch
                    // shows, skipping the menu setup.
                    var Version_Number = int.Parse(Version_S[0]);
                    try
                    {
                        QBImportTable.QLicenseManager.GetInstance.Initialize(false);
                    }
                    catch
                    {
                        return;
                    }
                }
                _actApplication.ViewLoaded += new ViewEventHandler(this.ActApp_ViewLoaded);
                IsForm_Closed = false;
                var Quote_groupName = "Quoting";
                // Removing first keeps repeated logons from stacking duplicate Quoting buttons.
                Remove_ToolBar("MenuItem_Quoting");
                AddMenuItem_ToolBar(Quote_groupName, "", "MenuItem_Quoting", null, null);
                if (IsAdministrator())
                {
                    // Must follow AddMenuItem_ToolBar: AddCommand trims
                    // "MenuItem_Quoting_BuildSchema" to "MenuItem_Quoting" and attaches the build
                    // command as a sub-item of the button just added.
                    AddCommand("MenuItem_Quoting_BuildSchema", "BuildSchema " + Quote_groupName, null, true, tsBuild_Click, forceShow: true, forceEnable: true);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateField(string fieldName, FieldDataType fieldType, RecordType recType, int fieldLength, bool usePickList, string pickListName, List<string> pickListValues)
        {
            try
            {
                if (recType == RecordType.Opportunities)
                {
                    // Matching on DisplayName works because fields created here use fieldName as
                    // their display name too.
                    var exists = this._actApplication.ActFramework.Opportunities.GetMutableEntityFieldDescriptors().FirstOrDefault(x => x.DisplayName?.ToLower() == fieldName.ToLower());
                    if (exists != null)
                        return;
                }
                else if (recType == RecordType.OpportunityContact)
                {
                    FieldDescriptorCollection FDCollection = this._actApplication.ActFramework.Fields.GetFields(RecordType.OpportunityContact);
                    FieldDescriptor exists = FDCollection.Find(fieldName);
                    if (exists != null)
                        return;
                }

                FieldDescriptor FD = null;

                FD = new FieldDescriptor(fieldName, fieldName, recType, fieldType);

                if (fieldLength > 0)
                    FD.Attributes[FieldProperty.Length] = new LengthAttribute(fieldLength);

                if (usePickList)
                {
                    var pListitems = this._actApplication.ActFramework.PickLists.GetPickLists();
                    var pickListExists = false;
                    PickList existingPickList = null;
                    // The loop keeps going after a match, so if several pick lists share a name in
                    // different case, the last one wins.
                    foreach (PickList x in pListitems)
                    {
                        if (x.Name.ToLower() == pickListName.ToLower())
                        {
                            pickListExists = true;
                            existingPickList = x;
                        }
                    }

                    if (!pickListExists)//if does not exist create picklist
                    {
                        PickList pickList = this._actApplication.ActFramework.PickLists.CreatePickList(PickListType.List, pickListName);

                        foreach (var plv in pickListValues)
                        {
                            pickList.Items.Add(new PickListItem(plv, ""));
                        }
                        // The attribute is set on the descriptor before the new list is saved with
                        // UpdatePickList; the field itself is saved afterwards by Fields.Save.
                        FD.Attributes[FieldProperty.PickList] = new PickListAttribute(pickList, true, false, false, true);
                        this._actApplication.ActFramework.PickLists.UpdatePickList(pickList);
                    }
                    else
                        FD.Attributes[FieldProperty.PickList] = new PickListAttribute(existingPickList, true, false, false, true);
                }

                this._actApplication.ActFramework.Fields.Save(FD);
            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so tsBuild_Click's catch reports the message and the
                // remaining fields are not attempted.
                throw ex;
            }
        }

        /// <summary>
        /// Checks if the current user is an administrator.
        /// </summary>
        /// <returns>True if the current user is an administrator, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAdministrator()
        {
            // Compares role IDs only, so a user in any other role counts as non-administrator
            // whatever its permissions.
            return (this._actApplication.ActFramework.CurrentUser.Role.RoleID == this._actApplication.ActFramework.Roles.Role_Administrator.RoleID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddMenuItem_ToolBar(string text, string toolTipText, string command, Image image, Image hoverImage)
        {
            CommandBarButton commandBarButton = null;
            commandBarButton = new CommandBarButton(text, toolTipText, null, command, image, hoverImage);
            commandBarButton.DisplayStyle = CommandBarControl.ItemDisplayStyle.IconAndText;
            commandBarButton.Parent = this._actApplication.Explorer.CommandBarCollection["Database"].ControlCollection;
            this._actApplication.Explorer.CommandBarCollection["Database"].ControlCollection.Add(commandBarButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void ActApp_ViewLoaded(object sender, ViewEventArgs e)
        {
            var viewName = this._actApplication.CurrentViewName;

            // A view matches only when the constant equals the uppercased current view name.
            if (viewName.ToUpper().Equals(ViewName.VIEW_OPPORTUNITY_TVIEW) || viewName.ToUpper().Equals(ViewName.VIEW_CONTACTS_DIALOG))
            {
                if (IsForm_Closed)
                    return;

                // Registers "tsMenu_Quote" on every matching view load; the overload's Contains
                // check keeps the button from being added twice to the same bar.
                AddMenuItem_ToolBar(new CommandHandler(t_QuoteClick), "Quoting", "Quote", "tsMenu_Quote", "Tools", null);
                _actApplication.RefreshLoadedViews();
                _actApplication.RefreshLoadedViews();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void t_QuoteClick(string command)
        {
            try
            {
                QBImportTable.QLicenseManager.GetInstance.Initialize(false);
            }
            catch
            {
                return;
            }

            if (!this.CheckFields())
            {
                // Points the user to the BuildSchema command, which only administrators see.
                MessageBox.Show("Quoting fields are missing. Please build the schema first.", "Quoting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using var frmQuote = new CYLERIA.UI.Forms.Quoting.FormQuoting((Opportunity)this._actApplication.ApplicationState.CurrentOpportunity);
            if (frmQuote.Visible)
            {
                frmQuote.TopMost = true;
                return;
            }

            try
            {
                // ShowDialog blocks until the form closes; exceptions raised while it runs are
                // shown rather than propagated to the host.
                frmQuote.ShowDialog();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddMenuItem_ToolBar(CommandHandler handler, string text, string caption, string command, string menuName, System.Drawing.Icon icon)
        {
            try
            {
                var commandBarButton = new CommandBarButton(text, text, null, command, null, null);

                commandBarButton.DisplayStyle = CommandBarControl.ItemDisplayStyle.TextOnly;
                commandBarButton.Text = text;

                _actApplication.RegisterCommand(command, handler, RegisterType.MenuItem);
                try
                {
                    var j = 0;
                    while (j <= _actApplication.Explorer.CommandBarCollection.Count - 1)
                    {
                        var commandBar = _actApplication.Explorer.CommandBarCollection[j];
                        if ((commandBar.Type == CommandBarType.MenuBar && !commandBar.CustomBar && commandBar.Name == "Tools") || commandBar.Name == "Help")
                        {
                            // Checking by command name keeps repeated view loads from adding the
                            // Quote item again to a bar that already has it.
                            if (!commandBar.ControlCollection.Contains(commandBarButton.Command))
                            {
                                _actApplication.Explorer.CommandBarCollection[j].ControlCollection.Add(commandBarButton);
                            }
                        }
                        j++;
                    }
                }
                catch(Exception) 
                { 
                    Logger.Instance.LogAndPromptError("The " + caption + " menu item could not be added to the " + menuName + " menu.");
                }
            }
            catch(Exception) 
            { 
                Logger.Instance.LogAndPromptError("The " + caption + " menu item could not be added to the " + menuName + " menu.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void AddCommand(string command, string text, System.Drawing.Icon icon, bool hasSeparator, CommandHandler handler, bool forceShow = false, bool forceEnable = true)
        {
            try
            {
                var exists = CommandExists(command);
                if (exists)
                {
                    RevokeCommand(command);
                }
                CommandBarControl commandBarControl;
                CommandBarButton commandBarButton;
                commandBarControl = _actApplication.Explorer.CommandBarCollection["Database"].ControlCollection[ControlNameOnly(command)];
                commandBarButton = new CommandBarButton(text, text, null, command, null, null);
                commandBarButton.DisplayStyle = CommandBarControl.ItemDisplayStyle.IconAndText;
                if (icon != null)
                {
                    commandBarButton.Icon = icon;
                }
                commandBarButton.HasSeparator = hasSeparator;
                // Wraps the handler in a new CommandHandler bound to its Invoke method before
                // registering it.
                _actApplication.RegisterCommand(command, new CommandHandler(handler.Invoke), RegisterType.MenuItem);
                if (forceEnable)
                {
                    commandBarControl.AddSubItem(commandBarButton);
                }
            }
            catch
            {
                Logger.Instance.LogAndPromptError("The " + text + " command could not be added.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ControlNameOnly(string command)
        {
            return command.Substring(0, command.LastIndexOf("_"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RevokeCommand(string command)
        {
            _actApplication.RevokeCommand(command);
            var commandBarControl = _actApplication.Explorer.CommandBarCollection["Database"].ControlCollection[command];
            _actApplication.Explorer.CommandBarCollection["Database"].ControlCollection[ControlNameOnly(command)].RemoveSubItem(commandBarControl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CommandExists(string command)
        {
            return _actApplication.Explorer.CommandBarCollection["Database"].ControlCollection[command] != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void OnUnLoad()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public QuoteMain()
        {
            this.IsForm_Closed = false;

            this.OpportunitiesFields = new List<string>
            {
                "Quote_No_PELTERIA",
                "Quote_Expiration_Date",
                "Default_Quote_No",
                "PrimaryPriceImportType",
                "Express_Shipment",
                "Office_Footage",
                "Warehouse_Footage"
            };


            this.OpportunityContactsFields = new List<string>
            {
                "Attn_Fax_Email",
                "Attn_Name",
                "Attn_Phone"
            };
        }
    }
}
