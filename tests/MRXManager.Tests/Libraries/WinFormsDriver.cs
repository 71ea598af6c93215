using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// Plays the user's part in a dialog once it is on screen. A dialog that the actions leave
    /// open is closed after 20 seconds, so a broken test fails instead of hanging; an exception
    /// thrown by the actions closes the dialog and is rethrown when the session is disposed.
    /// </summary>
    internal sealed class WinFormsDriver : IDisposable
    {
        private readonly Timer timeout = new Timer { Interval = 20000 };
        private Exception failure;

        private WinFormsDriver(Form form, Action<Form> userActions)
        {
            this.timeout.Tick += (sender, e) =>
            {
                this.timeout.Stop();
                form.Close();
            };

            form.Shown += (sender, e) => form.BeginInvoke(new Action(() =>
            {
                try
                {
                    userActions(form);
                }
                catch (Exception exception)
                {
                    this.failure = exception;
                    form.Close();
                }
            }));

            this.timeout.Start();
        }

        public static WinFormsDriver Attach(Form form, Action<Form> userActions)
        {
            return new WinFormsDriver(form, userActions);
        }

        public static DialogResult ShowDialog(Form form, Action<Form> userActions)
        {
            using (Attach(form, userActions))
            using (form)
            {
                return form.ShowDialog();
            }
        }

        public void Dispose()
        {
            this.timeout.Stop();
            this.timeout.Dispose();

            if (this.failure != null)
            {
                throw new InvalidOperationException("The user's actions failed.", this.failure);
            }
        }

        public static TControl Find<TControl>(Control parent, string name) where TControl : Control
        {
            return (TControl)parent.Controls.Find(name, true).Single();
        }

        public static TControl FindByText<TControl>(Control parent, string text) where TControl : Control
        {
            return Descendants(parent).OfType<TControl>().Single(control => control.Text == text);
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;

                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
