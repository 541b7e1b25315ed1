using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Cimio.Tests
{
    /// <summary>
    /// Answers, in order, the modal dialogs that a job opens, as a user would: each answer gets the
    /// dialog and clicks in it. A dialog with no answer left is cancelled, so no test hangs. Seen
    /// keeps what each dialog said (a message box's text, else the form's title).
    /// </summary>
    sealed class DialogAnswers : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private Exception failure;

        public DialogAnswers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += (sender, e) => AnswerNext();
            timer.Start();
        }

        /// <summary>An answer that clicks the button with this text.</summary>
        public static Action<Form> Click(string button)
        {
            return form => Press(form, button);
        }

        /// <summary>Clicks the shown, enabled button with this text (an ampersand aside).</summary>
        public static void Press(Control parent, string text)
        {
            Find<Button>(parent, b => b.Visible && b.Enabled && b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>The control of this designer name.</summary>
        public static T Named<T>(Control parent, string name) where T : Control
        {
            return Find<T>(parent, c => c.Name == name);
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = ((child as T) != null && match((T)child)) ? (T)child : Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void AnswerNext()
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog == null)
            {
                return;
            }
            answered.Add(dialog);
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
            Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : (form => form.DialogResult = DialogResult.Cancel);
            // Answered after this tick returns, so that a dialog the answer opens is answered too.
            dialog.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    answer(dialog);
                }
                catch (Exception e)
                {
                    failure = failure ?? e;
                    dialog.DialogResult = DialogResult.Cancel;
                }
            }));
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (failure != null)
            {
                throw new Exception("A dialog's answer failed", failure);
            }
        }
    }
}
