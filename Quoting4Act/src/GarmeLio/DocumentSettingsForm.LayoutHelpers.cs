/*
 * Static helpers that each take a control, component or template item typed only as object, cast
 * it to one concrete WinForms or configuration type, and then read one member, assign one
 * property, attach one event handler or call one method on it. Every helper carries NoInlining, so
 * the JIT keeps each one as a real call instead of folding it into its caller. No helper keeps
 * state; the target object holds all of it. In the usual WinForms setup order, BeginInit pairs
 * with EndInit and SuspendControlLayout with ResumeControlLayout. A wrong runtime type makes the
 * cast throw InvalidCastException before any member is touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarmeLio
{
    public partial class DocumentSettingsForm : Form
    {

        /// <summary>
        /// Returns the template item's tableFont field as object, so the caller must cast it back.
        /// A null argument passes the cast and then throws NullReferenceException on the field
        /// read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTemplateTableFont(object a) => ((ConfigurationItem.TemplateItem)a).tableFont;
        /// <summary>
        /// Uses the same cast as GetTemplateTableFont but reads the separate float field
        /// tablefontSize, so font and size come from two calls and nothing here ties them together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetTemplateTableFontSize(object a) => ((ConfigurationItem.TemplateItem)a).tablefontSize;
        /// <summary>
        /// Calls the form's protected Dispose(bool), which this class can reach. Under the standard
        /// dispose pattern, true also releases managed components, while false releases only
        /// unmanaged resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object a, bool b) => ((DocumentSettingsForm)a).Dispose(b);
        /// <summary>
        /// Turns a RuntimeTypeHandle into its Type object by forwarding straight to
        /// Type.GetTypeFromHandle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle a) { return Type.GetTypeFromHandle(a); }
        /// <summary>
        /// Puts a component that implements ISupportInitialize, such as a DataGridView, into
        /// initialization mode so that its property changes are batched. Each call is meant to be
        /// matched by EndInit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInit(object a) => ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        /// <summary>
        /// Stops layout logic on the control until a resume call. WinForms counts nested suspends,
        /// so two suspends need two resumes before layout runs again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a) => ((System.Windows.Forms.Control)a).SuspendLayout();
        /// <summary>
        /// Works exactly like SuspendControlLayout and also casts to Control, so it accepts any
        /// control, whether or not it is a container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object a) => ((System.Windows.Forms.Control)a).SuspendLayout();
        /// <summary>
        /// Casts to PictureBox, so any other control is rejected here even though other controls
        /// also have a BorderStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderStyle(object a, System.Windows.Forms.BorderStyle b) => ((System.Windows.Forms.PictureBox)a).BorderStyle = b;
        /// <summary>
        /// Location is measured in pixels from the parent's client area. For example, Point(12, 9)
        /// puts the control 12 pixels right of and 9 pixels below the parent's top-left corner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object a, Point b) => ((System.Windows.Forms.Control)a).Location = b;
        /// <summary>
        /// b is cast to string, so a non-string argument throws InvalidCastException, while null
        /// gets through the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b) => ((System.Windows.Forms.Control)a).Name = (string)b;
        /// <summary>
        /// Sets width and height together. If AutoSize is turned on through SetControlAutoSize, the
        /// control may replace this size with one computed from its content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, Size b) => ((System.Windows.Forms.Control)a).Size = b;
        /// <summary>
        /// Accepts only a PictureBox. SetControlTabIndex assigns the same property on any control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object a, int b) => ((System.Windows.Forms.PictureBox)a).TabIndex = b;
        /// <summary>
        /// With false, the picture box is left out of Tab navigation, so its TabIndex only orders
        /// it among its siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object a, bool b) => ((System.Windows.Forms.PictureBox)a).TabStop = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object a, bool b) => ((System.Windows.Forms.Control)a).AutoSize = b;
        /// <summary>
        /// Margin is space kept outside the control by layout containers. Padding, set through
        /// SetControlPadding, is space inside it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object a, System.Windows.Forms.Padding b) => ((System.Windows.Forms.Control)a).Margin = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object a, int b) => ((System.Windows.Forms.Control)a).TabIndex = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object a, ContentAlignment b) => ((System.Windows.Forms.Label)a).TextAlign = b;
        /// <summary>
        /// A single-line TextBox takes its height from its font. Setting Multiline to true lets
        /// SetControlSize choose the height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBaseMultiline(object a, bool b) => ((System.Windows.Forms.TextBoxBase)a).Multiline = b;
        /// <summary>
        /// Presets the file name the dialog shows when it opens. b must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFileName(object a, object b) => ((System.Windows.Forms.FileDialog)a).FileName = (string)b;
        /// <summary>
        /// With true, the current visual style paints the button background instead of BackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object a, bool b) => ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
        /// <summary>
        /// Adds a Click handler without replacing any existing one. Adding the same delegate twice
        /// makes it run twice per click, and a null b adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object a, object b) => ((System.Windows.Forms.Control)a).Click += (System.EventHandler)b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleDescription(object a, object b) => ((System.Windows.Forms.Control)a).AccessibleDescription = (string)b;
        /// <summary>
        /// A read-only text box still shows its text and lets the user select and copy it, but not
        /// edit it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBaseReadOnly(object a, bool b) => ((System.Windows.Forms.TextBoxBase)a).ReadOnly = b;
        /// <summary>
        /// Tag takes any object with no cast, so whatever code reads it must cast it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object a, object b) => ((System.Windows.Forms.Control)a).Tag = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxTextAlign(object a, System.Windows.Forms.HorizontalAlignment b) => ((System.Windows.Forms.TextBox)a).TextAlign = b;
        /// <summary>
        /// Returns the ControlCollection as object. AddControlToCollection expects that result and
        /// casts it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object a) => ((System.Windows.Forms.Control)a).Controls;
        /// <summary>
        /// A control that already has another parent is moved into this collection. The order of
        /// Add calls sets each control's index, which affects z-order and the order in which
        /// docking is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object a, object b) => ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        /// <summary>
        /// Selects the tab page at that index in the TabControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedIndex(object a, int b) => ((System.Windows.Forms.TabControl)a).SelectedIndex = b;
        /// <summary>
        /// Reads SystemColors.Control on every call, so the color follows the current system
        /// settings instead of being a fixed value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetControlBackColor() { return System.Drawing.SystemColors.Control; }
        /// <summary>
        /// Makes the same Location assignment as SetControlLocation but accepts only a TabPage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object a, Point b) => ((System.Windows.Forms.TabPage)a).Location = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object a, System.Windows.Forms.Padding b) => ((System.Windows.Forms.Control)a).Padding = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object a, int b) => ((System.Windows.Forms.TabPage)a).TabIndex = b;
        /// <summary>
        /// DropDownList limits the user to the listed items, while DropDown also allows typed text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object a, ComboBoxStyle b) => ((System.Windows.Forms.ComboBox)a).DropDownStyle = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListControlFormattingEnabled(object a, bool b) => ((System.Windows.Forms.ListControl)a).FormattingEnabled = b;
        /// <summary>
        /// Adds a handler just as AddControlClickHandler does, so repeated calls stack and a null b
        /// adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboBoxSelectedIndexChangedHandler(object a, object b) => ((System.Windows.Forms.ComboBox)a).SelectedIndexChanged += (System.EventHandler)b;
        /// <summary>
        /// Colors the area of the grid that no cell covers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewBackgroundColor(object a, System.Drawing.Color b) => ((System.Windows.Forms.DataGridView)a).BackgroundColor = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewColumnHeadersHeightSizeMode(object a, DataGridViewColumnHeadersHeightSizeMode b) => ((System.Windows.Forms.DataGridView)a).ColumnHeadersHeightSizeMode = b;
        /// <summary>
        /// b must be an array whose runtime type casts to DataGridViewColumn[]. Because arrays are
        /// covariant, a DataGridViewTextBoxColumn[] also passes, while a List of columns throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataGridViewColumns(object a, object b) => ((System.Windows.Forms.DataGridViewColumnCollection)a).AddRange((System.Windows.Forms.DataGridViewColumn[])b);
        /// <summary>
        /// A docked control ignores its Location and stretches along the chosen edge. Fill takes
        /// whatever space the other docked siblings leave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object a, System.Windows.Forms.DockStyle b) => ((System.Windows.Forms.Control)a).Dock = b;
        /// <summary>
        /// Fill shares the grid's free width among all columns in Fill mode, while other modes size
        /// a column from its header or cell content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewColumnAutoSizeMode(object a, DataGridViewAutoSizeColumnMode b) => ((System.Windows.Forms.DataGridViewColumn)a).AutoSizeMode = b;
        /// <summary>
        /// HeaderText is the caption the user sees. SetDataGridViewColumnName sets the key used to
        /// look the column up through the Columns indexer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewColumnHeaderText(object a, object b) => ((System.Windows.Forms.DataGridViewColumn)a).HeaderText = (string)b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewColumnName(object a, object b) => ((System.Windows.Forms.DataGridViewColumn)a).Name = (string)b;
        /// <summary>
        /// Turning this off also removes the empty new-row line at the bottom of the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewAllowUserToAddRows(object a, bool b) => ((System.Windows.Forms.DataGridView)a).AllowUserToAddRows = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewAllowUserToDeleteRows(object a, bool b) => ((System.Windows.Forms.DataGridView)a).AllowUserToDeleteRows = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewReadOnly(object a, bool b) => ((System.Windows.Forms.DataGridView)a).ReadOnly = b;
        /// <summary>
        /// Hiding row headers removes the leftmost column of row selectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewRowHeadersVisible(object a, bool b) => ((System.Windows.Forms.DataGridView)a).RowHeadersVisible = b;
        /// <summary>
        /// FullRowSelect makes a click on any cell select its whole row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataGridViewSelectionMode(object a, System.Windows.Forms.DataGridViewSelectionMode b) => ((System.Windows.Forms.DataGridView)a).SelectionMode = b;
        /// <summary>
        /// Paired with AutoScaleMode, these are the font or DPI dimensions the layout was designed
        /// at. For example, with (6, 13) and a runtime font measuring (8, 16), controls scale by
        /// 8/6 ≈ 1.33 horizontally and 16/13 ≈ 1.23 vertically.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object a, System.Drawing.SizeF b) => ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object a, AutoScaleMode b) => ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        /// <summary>
        /// ClientSize leaves out the title bar and borders, so the outer size of the form ends up
        /// larger than this value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object a, System.Drawing.Size b) => ((System.Windows.Forms.Form)a).ClientSize = b;
        /// <summary>
        /// Returns the same ControlCollection as GetControls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object a) => ((System.Windows.Forms.Control)a).Controls;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object a, System.Windows.Forms.FormBorderStyle b) => ((System.Windows.Forms.Form)a).FormBorderStyle = b;
        /// <summary>
        /// Looks up b by name in the ResourceManager for the current UI culture, falling back to
        /// the neutral resources. A missing name yields null rather than an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b) => ((System.Resources.ResourceManager)a).GetObject((string)b);
        /// <summary>
        /// b is cast to Icon, so the value from GetResourceObject must be an Icon or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object a, object b) => ((System.Windows.Forms.Form)a).Icon = (System.Drawing.Icon)b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object a, bool b) => ((System.Windows.Forms.Form)a).MaximizeBox = b;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMinimizeBox(object a, bool b) => ((System.Windows.Forms.Form)a).MinimizeBox = b;
        /// <summary>
        /// The user cannot resize the control below this size. A zero in either dimension leaves
        /// that axis without a minimum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object a, Size b) => ((System.Windows.Forms.Control)a).MinimumSize = b;
        /// <summary>
        /// Assigns Control.Name in exactly the same way as SetControlName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDisplayName(object a, object b) => ((System.Windows.Forms.Control)a).Name = (string)b;
        /// <summary>
        /// StartPosition takes effect only if it is set before the form is first shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object a, System.Windows.Forms.FormStartPosition b) => ((System.Windows.Forms.Form)a).StartPosition = b;
        /// <summary>
        /// Load fires once, before the form is first displayed, so handlers added after that never
        /// run for this form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object a, object b) => ((System.Windows.Forms.Form)a).Load += (System.EventHandler)b;
        /// <summary>
        /// Ends the initialization begun by BeginInit, at which point the component applies its
        /// batched changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object a) => ((System.ComponentModel.ISupportInitialize)a).EndInit();
        /// <summary>
        /// With b true, pending layout runs at once. With false, the suspend count drops but layout
        /// waits, which is why ResumeControlLayout(x, false) is usually followed by
        /// PerformControlLayout(x).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b) => ((System.Windows.Forms.Control)a).ResumeLayout(b);
        /// <summary>
        /// Forces an immediate layout pass on the control, even after a resume with false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a) => ((System.Windows.Forms.Control)a).PerformLayout();
        /// <summary>
        /// Works exactly like ResumeControlLayout, so it resumes layout on any control that a
        /// SuspendContainerLayout or SuspendControlLayout call suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeContainerLayout(object a, bool b) => ((System.Windows.Forms.Control)a).ResumeLayout(b);
    }
}
