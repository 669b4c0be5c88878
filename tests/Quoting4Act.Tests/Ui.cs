/*
 * Runs an action that may block inside modal windows and answers those windows from a timer on the
 * UI thread. It also offers small helpers that build answers, read a message box's text and search
 * control trees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Quoting4Act.Tests
{
    /// <summary>Answers the modal windows (message boxes, input boxes, dialogs, nested forms) that open while a test runs an action.</summary>
    public static class Ui
    {
        /// <summary>
        /// A WinForms Timer ticks on the UI thread, so while action is blocked in a nested modal
        /// loop, that loop still runs the tick. Each tick takes the most recently opened visible
        /// modal form not yet handled, records its message text if it has one, and applies the next
        /// answer. Once the answers run out, any further modal gets Cancel. The handled set stops a
        /// window that stays open across ticks from being answered twice. Returns the collected
        /// texts in order.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            int next = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                if (modal == null)
                    return;
                handled.Add(modal);
                string text = MessageText(modal);
                if (text != null)
                    seen.Add(text);
                if (next < answers.Length)
                    answers[next++](modal);
                else
                    modal.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try
            {
                action();
                // Pumps messages once more so that work queued by the action is processed before
                // the timer stops.
                Application.DoEvents();
            }
            finally
            {
                // Stopping the timer in finally keeps it from answering windows that later code
                // opens, even when the action throws.
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        public static Action<Form> Press(DialogResult result) => form => form.DialogResult = result;

        public static Action<Form> Type(string text) => form =>
        {
            // The first TextBox found in depth-first order receives the text.
            Find<TextBox>(form).First().Text = text;
            form.DialogResult = DialogResult.OK;
        };

        /// <summary>
        /// Identity helper that lets a lambda be written where an Action&lt;Form&gt; is expected.
        /// </summary>
        public static Action<Form> Do(Action<Form> action) => action;

        public static string MessageText(Form form)
        {
            // Returns null for forms whose type has no msgbox_text field, so only message boxes
            // add to the list that Run returns.
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(form);
        }

        /// <summary>
        /// Walks the tree depth-first, yielding each parent before its children, and produces
        /// results lazily as the sequence is enumerated.
        /// </summary>
        public static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (var inner in Find<T>(child))
                    yield return inner;
            }
        }
    }
}
