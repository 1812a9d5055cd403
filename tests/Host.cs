/*
 * Helpers that show a control in an 800 by 500 window and drive it by reflection: they invoke
 * protected input handlers such as OnKeyDown directly, and they read or write fields of any access
 * by name. AnswerNextDialog polls on the UI thread for a modal form. Parallel test runs are turned
 * off because Application.OpenForms is shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Shows controls in a real window and feeds them input as a person would.</summary>
    static class Host
    {
        /// <summary>
        /// Instance members of any access, so protected handlers and private designer fields are
        /// found; static members are not.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static Form Show(Control Content)
        {
            Form Window = new Form();
            Window.ClientSize = new Size(800, 500);
            Content.Dock = DockStyle.Fill;
            Window.Controls.Add(Content);
            Window.Show();
            // Pumps pending messages so the window is created and laid out before the caller
            // hit-tests it or reads its sizes.
            Application.DoEvents();
            return Window;
        }

        /// <summary>Calls a control's protected input handler, such as OnMouseDown or OnKeyDown.</summary>
        public static void Input(Control Target, string Handler, EventArgs Args)
        {
            // GetMethod returns null for a name it cannot find, so Invoke then throws
            // NullReferenceException.
            Target.GetType().GetMethod(Handler, Members).Invoke(Target, new object[] { Args });
        }

        public static void Press(Control Target, Keys Keys)
        {
            Input(Target, "OnKeyDown", new KeyEventArgs(Keys));
        }

        public static void MouseDown(Control Target, int X, int Y)
        {
            Input(Target, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0));
        }

        public static T Field<T>(object Target, string Name)
        {
            // Private fields declared on a base class are not found, and a wrong T throws
            // InvalidCastException.
            return (T)Target.GetType().GetField(Name, Members).GetValue(Target);
        }

        public static void SetField(object Target, string Name, object Value)
        {
            Target.GetType().GetField(Name, Members).SetValue(Target, Value);
        }

        /// <summary>Every item of a strip, with the items of its drop-downs.</summary>
        public static IEnumerable<ToolStripItem> Items(ToolStrip Strip)
        {
            foreach (ToolStripItem Item in Strip.Items)
            {
                yield return Item;
                ToolStripDropDownItem DropDown = Item as ToolStripDropDownItem;
                if (DropDown != null)
                {
                    foreach (ToolStripItem Inner in Items(DropDown.DropDown)) yield return Inner;
                }
            }
        }

        /// <summary>Hands the next modal dialog, once it is open, to Answer.</summary>
        public static void AnswerNextDialog(Action<Form> Answer)
        {
            Timer Waiting = new Timer();
            Waiting.Interval = 200;
            Waiting.Tick += delegate
            {
                // Takes the most recently opened modal form; while none is open the tick returns
                // and polling goes on.
                Form Dialog = Application.OpenForms.Cast<Form>().LastOrDefault(Open => Open.Modal);
                if (Dialog == null) return;
                // Disposing stops the timer before Answer runs, so only one dialog is answered.
                Waiting.Dispose();
                Answer(Dialog);
            };
            Waiting.Start();
        }

        public static T OpenForm<T>() where T : Form
        {
            // Single throws unless exactly one visible form of that type is open.
            return Application.OpenForms.OfType<T>().Single(Candidate => Candidate.Visible);
        }
    }
}
