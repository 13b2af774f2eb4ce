/*
 * Answers modal forms by polling. A WinForms timer ticks every 50 ms through the message queue,
 * and ShowDialog runs its own loop, so ticks still fire while a dialog blocks the caller. Each
 * matching form gets the given DialogResult, which closes it, and is recorded once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SOLRIBEX.Tests
{
    /// <summary>
    /// Answers the modal forms that match, from inside their own message loop, and keeps them.
    /// </summary>
    internal sealed class DialogAnswer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };

        public readonly List<Form> Answered = new List<Form>();

        public DialogAnswer(Func<Form, bool> match, DialogResult result)
        {
            timer.Tick += (sender, e) =>
            {
                // The list is copied first, because closing a form changes OpenForms during the
                // loop.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && match(form) && !Answered.Contains(form))
                    {
                        Answered.Add(form);
                        form.DialogResult = result;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
