/*
 * Thin static accessors that cast an untyped argument to a WinForms or DevExpress editor,
 * appearance, form or resource type, then read or set one property, attach a handler or run one
 * initialization or layout call. A caller can therefore configure the settings form's controls
 * through plain object references. An argument of the wrong type throws InvalidCastException at
 * the cast. NoInlining keeps each helper as its own call frame. Two nested classes hold a name in
 * a public field and expose predicates that compare a QuotingSettingsObject's Name against it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYLERIA.Utils.Quoting;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using System.Runtime.CompilerServices;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingSettings: XtraForm
    {
        
        
        
        /// <summary>
        /// The target is cast to the base check-edit repository type, so this works for any
        /// check-edit item. A null b passes the string cast and clears the caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object a, object b) => ((BaseRepositoryItemCheckEdit) a).Caption = (string) b;
        /// <summary>
        /// Returns the options instance itself, which is the object SetCheckBoxStyle expects as its
        /// first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckBoxOptions(object a) => ((RepositoryItemCheckEdit) a).CheckBoxOptions;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxStyle(object a, CheckBoxStyle b) => ((DevExpress.XtraEditors.CheckBoxOptions) a).Style = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object a) => ((RepositoryItem) a).LookAndFeel;
        /// <summary>
        /// In DevExpress, check editors that share the same non-negative RadioGroupIndex act as one
        /// radio group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object a, int b) => ((RepositoryItemCheckEdit) a).RadioGroupIndex = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object a, bool b) => ((BaseEdit) a).TabStop = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsFloatValue(object a, bool b) => ((RepositoryItemSpinEdit) a).IsFloatValue = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object a, object b) => ((Control) a).Tag = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseSystemPasswordChar(object a, bool b) => ((RepositoryItemTextEdit) a).UseSystemPasswordChar = b;
        /// <summary>
        /// The returned appearance feeds GetLabelAppearanceOptions, whose result feeds
        /// SetAppearanceUseBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearance(object a) => ((LabelControl) a).Appearance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearanceOptions(object a) => ((LabelControlAppearanceObject) a).Options;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object a, TextEditStyles b) => ((RepositoryItemButtonEdit) a).TextEditStyle = b;
        /// <summary>
        /// The += adds a subscription each time it runs, so calling this twice with the same
        /// handler makes it fire twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object a, object b) => ((ComboBoxEdit) a).SelectedIndexChanged += (EventHandler) b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormAppearance(object a) => ((XtraForm) a).Appearance;
        /// <summary>
        /// This accepts any AppearanceObject, including the form appearance from GetFormAppearance.
        /// DevExpress applies the colour only when the matching UseBackColor option is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object a, System.Drawing.Color b) => ((DevExpress.Utils.AppearanceObject) a).BackColor = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceUseBackColor(object a, bool b) => ((DevExpress.Utils.AppearanceOptions) a).UseBackColor = b;
        /// <summary>
        /// AutoScaleDimensions is read together with AutoScaleMode. The two set the scaling
        /// baseline for the form's controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b) => ((ContainerControl) a).AutoScaleDimensions = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b) => ((ContainerControl) a).AutoScaleMode = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, System.Drawing.Size b) => ((Form) a).ClientSize = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a) => ((Control) a).Controls;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object a, FormBorderStyle b) => ((Form) a).FormBorderStyle = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconOptions(object a) => ((XtraForm) a).IconOptions;
        /// <summary>
        /// ResourceManager.GetObject returns null for a missing key. That null also passes the Icon
        /// cast in SetIcon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b) => ((System.Resources.ResourceManager) a).GetObject((string) b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object a, object b) => ((BaseFormIconOptions) a).Icon = (System.Drawing.Icon) b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object a, bool b) => ((Form) a).MaximizeBox = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object a, bool b) => ((Form) a).MinimizeBox = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b) => ((Control) a).Name = (string) b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object a, FormStartPosition b) => ((Form) a).StartPosition = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object a, object b) => ((Form) a).Load += (EventHandler) b;
        /// <summary>
        /// Ends a BeginInit/EndInit batch on a component. It belongs after all its properties are
        /// set and before layout resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEndInit(object a) => ((System.ComponentModel.ISupportInitialize) a).EndInit();
        /// <summary>
        /// Passing false resumes layout without running a pending layout pass. PerformControlLayout
        /// or PerformContainerLayout then forces one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b) => ((Control) a).ResumeLayout(b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a) => ((Control) a).PerformLayout();
        /// <summary>
        /// The same ResumeLayout call as ResumeControlLayout, with the target cast as an XtraForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b) => ((XtraForm) a).ResumeLayout(b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformContainerLayout(object a) => ((Control) a).PerformLayout();

        /// <summary>
        /// Holds the name to match in resp. Both of its methods use the same case-sensitive string
        /// equality and give the same result for the same input.
        /// </summary>
        private sealed class ResponseNameMatcher
        {
            public string resp;

            /// <summary>
            /// Returns true only when Name equals resp exactly. If both are null, the result is
            /// also true.
            /// </summary>
            internal bool MatchesResponseName(QuotingSettingsObject x) => x.Name == resp;

            internal bool MatchesResponseNameCopy(QuotingSettingsObject x) => x.Name == resp;
        }

        /// <summary>
        /// Single-predicate counterpart of ResponseNameMatcher. It is keyed on sName, which must be
        /// set before the predicate runs.
        /// </summary>
        private sealed class SettingNameMatcher
        {
            public string sName;

            /// <summary>
            /// Uses ordinal, case-sensitive string ==, so "Rate" does not match "rate".
            /// </summary>
            internal bool MatchesSettingName(QuotingSettingsObject x) => x.Name == sName;
        }
    }
}
