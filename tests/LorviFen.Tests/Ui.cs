using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorviFen.Tests
{
    /// <summary>
    /// Runs the program's forms as a user would: on an STA thread, in a folder of their own, with
    /// each dialog and message box answered by the next handler as it opens.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the test did not finish");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// A new empty folder, made the working directory, where the program keeps lorvifen.mdb.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lorvifen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Runs the action; each modal form it opens goes to the next handler, which closes it.
        /// </summary>
        public static void WithDialogs(Action action, params Action<Form>[] handlers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception error = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(form) || !form.Visible || !form.Modal)
                    {
                        continue;
                    }
                    seen.Add(form);
                    Action<Form> handler = queue.Count == 0 ? null : queue.Dequeue();
                    // The handler runs after this tick, so that a dialog it opens is answered too.
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (handler == null)
                            {
                                throw new InvalidOperationException("unexpected dialog: " + form.Text + " " + MessageText(form));
                            }
                            handler(form);
                        }
                        catch (Exception ex)
                        {
                            error = error ?? ex;
                            form.DialogResult = DialogResult.No;
                        }
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            Assert.Empty(queue);
        }

        /// <summary>
        /// Answers a message box with the button given, after checking its caption.
        /// </summary>
        public static Action<Form> Answer(string caption, DialogResult result)
        {
            return form =>
            {
                Assert.Equal(caption, form.Text);
                form.DialogResult = result;
            };
        }

        /// <summary>
        /// Picks a file in the open or save file dialog.
        /// </summary>
        public static Action<Form> PickFile(string path)
        {
            return form =>
            {
                // The dialog offers the names picked before; they are cleared so that none is
                // taken for the name typed.
                ComboBox fileName = All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                fileName.Items.Clear();
                fileName.Text = path;
                All(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                {
                    yield return child;
                }
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? "" : (string)field.GetValue(form);
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a menu item or button of the form by its field name.
        /// </summary>
        public static void Click(object owner, string name)
        {
            object control = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }
    }
}
