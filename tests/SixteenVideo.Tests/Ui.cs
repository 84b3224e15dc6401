using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SixteenVideo.Tests
{
    /// <summary>Runs test code on one long-lived UI thread with a message loop.</summary>
    static class Ui
    {
        static Form loop;
        static Exception escaped;

        static Ui()
        {
            // The thread must not touch this class's statics while the static constructor runs.
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            Thread thread = new Thread(() =>
            {
                // An exception from a timer or a posted call fails the test that was running, not the loop.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => escaped = e.Exception;
                form = new Form();
                IntPtr handle = form.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            loop = form;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            loop.Invoke((MethodInvoker)delegate
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            error = error ?? escaped;
            escaped = null;
            if (error != null)
                throw new TargetInvocationException(error.Message, error);
        }

        /// <summary>Raises an event of the control (or menu) through its protected On... method.</summary>
        public static void Invoke(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static void MouseDown(Control control, MouseButtons button, int clicks, System.Drawing.Point at)
        {
            Invoke(control, "OnMouseDown", new MouseEventArgs(button, clicks, at.X, at.Y, 0));
        }

        public static void MouseUp(Control control)
        {
            Invoke(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public static void Key(Control control, Keys keys)
        {
            Invoke(control, "OnKeyDown", new KeyEventArgs(keys));
        }

        /// <summary>The menu item with that text or id, searched through the submenus.</summary>
        public static ToolStripItem Item(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text || item.Name == text)
                    return item;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                ToolStripItem found = menu == null ? null : Item(menu.DropDownItems, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Opens the menu (so its items are built and their conditions evaluated) and returns it.</summary>
        public static T Open<T>(T menu) where T : ToolStripDropDown
        {
            Invoke(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
            return menu;
        }

        /// <summary>
        /// Runs the action, answering each modal dialog it opens (its message, or its title, is kept):
        /// answer may fill the dialog and gives the result that closes it.
        /// </summary>
        public static List<string> Answer(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> texts = new List<string>();
            Exception failure = null;
            // Dialogs already open are not this call's; a reused dialog keeps its last DialogResult under Mono.
            List<Form> answered = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    answered.Add(form);
                    // Answered from the message loop, not from this tick, so that the dialogs it opens are answered too.
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(message == null ? form.Text : (string)message.GetValue(form));
                        try { form.DialogResult = answer == null ? DialogResult.OK : answer(form); }
                        catch (Exception e) { failure = failure ?? e; form.DialogResult = DialogResult.Cancel; }
                    });
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            // A failed answer closed its dialog so that the test fails instead of waiting.
            if (failure != null)
                throw new TargetInvocationException(failure.Message, failure);
            return texts;
        }

        /// <summary>The text of a string resource (the key itself until the add-in's table is registered).</summary>
        public static string Res(string key)
        {
            return ICSharpCode.Core.ResourceService.GetString(key);
        }

        public static void Click(Control control)
        {
            Invoke(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>Whether the event of the source (a type, for a static event) has a handler of that target.</summary>
        public static bool Subscribed(object source, string name, object target)
        {
            Type type = source as Type ?? source.GetType();
            Delegate handlers = (Delegate)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(source is Type ? null : source);
            return handlers != null && handlers.GetInvocationList().Any(h => h.Target == target);
        }
    }
}
