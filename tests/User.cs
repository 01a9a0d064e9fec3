/*
 * Two WinForms timers poll Application.OpenForms on the UI thread, so they act only while a
 * message loop runs, such as during a modal ShowDialog. One timer handles the form types named
 * MessageBoxForm and DialogForm, and the other handles all other modal forms; _handled makes sure
 * each form is acted on once. The static helpers use reflection so that tests can read private
 * fields, click private buttons and call private handlers on a form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Stands in for the user while a handler runs: reads and answers each message box, types
    /// FileName into a file dialog and accepts it, and hands any other modal dialog to OnDialog,
    /// closing it afterwards.
    /// </summary>
    public sealed class User : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public string FileName;
        public Action<Form> OnDialog;
        /// <summary>
        /// A form stays in this set after it is answered, so later ticks ignore it even while it is
        /// still closing.
        /// </summary>
        readonly HashSet<Form> _handled = new HashSet<Form>();
        // A timer does not tick again while its own Tick runs, so message boxes that a dialog's
        // buttons show are answered by the second timer.
        readonly Timer _timer = new Timer { Interval = 100 };
        readonly Timer _dialogTimer = new Timer { Interval = 100 };

        public User()
        {
            // Tick(false) handles the custom modal dialogs and Tick(true) handles message boxes
            // and file dialogs; they are split this way for the reason given above.
            _timer.Tick += (sender, e) => Tick(false);
            _dialogTimer.Tick += (sender, e) => Tick(true);
            _timer.Start();
            _dialogTimer.Start();
        }

        void Tick(bool dialogs)
        {
            // The list of open forms is copied first, because answering one form can open or close
            // others while the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                bool standard = form.GetType().Name == "MessageBoxForm" || form.GetType().Name == "DialogForm";
                // The form is added to _handled last, so it is recorded only by the timer whose
                // kind matches it.
                if (!form.Modal || standard == dialogs || !_handled.Add(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(form, "msgbox_text"));
                    // Setting DialogResult on a modal form closes it and ends its ShowDialog call.
                    form.DialogResult = Answer;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    // The file name box is the first control whose exact type is ComboBox with
                    // DropDown style; subclasses are excluded by the exact type test.
                    Controls(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    ((Button)form.AcceptButton).PerformClick();
                }
                else
                {
                    OnDialog?.Invoke(form);
                    // If OnDialog left the form open, it is cancelled so that the handler waiting
                    // on ShowDialog can continue.
                    if (form.DialogResult == DialogResult.None)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            // Walks the control tree depth-first, yielding each parent before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public static object Field(object target, string name)
        {
            // The loop walks up the base types because GetField on a derived type does not return
            // private fields declared on a base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        public static void Click(object target, string button)
        {
            object control = Field(target, button);
            // Tool strip items and buttons have separate PerformClick methods, so the field's type
            // decides which one is called.
            if (control is ToolStripItem item)
            {
                item.PerformClick();
            }
            else
            {
                ((IButtonControl)control).PerformClick();
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            // When no arguments are given, it passes (null, EventArgs.Empty) to match an event
            // handler's (sender, e) signature.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        public void Dispose()
        {
            _timer.Dispose();
            _dialogTimer.Dispose();
        }
    }
}
