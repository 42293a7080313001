using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PATConfigurator.Tests
{
    /// <summary>Answers the next modal dialog through its own controls, as a user would.</summary>
    public static class Ui
    {
        /// <summary>Returns what tells whether the dialog came and was answered, and stops waiting for it.</summary>
        public static Func<bool> Answer(Func<Form, bool> isDialog, Action<Form> answer)
        {
            bool answered = false;
            // A Forms timer ticks only while a message loop runs, which includes the loop of a
            // modal dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The snapshot guards against the answer closing forms mid-enumeration. The last
                // visible match is the newest dialog.
                Form dialog = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.Visible && isDialog(f));
                if (dialog == null) return;
                // The timer is stopped before answering, so a modal loop opened by the answer
                // cannot answer twice.
                timer.Stop();
                timer.Dispose();
                answered = true;
                answer(dialog);
            };
            timer.Start();
            // Stopping here keeps an unanswered wait from clicking a later, unrelated dialog.
            return () => { timer.Stop(); return answered; };
        }

        public static Func<bool> Answer<T>(Action<T> answer) where T : Form
        {
            return Answer(f => f is T, f => answer((T)f));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws unless exactly one control anywhere below has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The one control of its type below the parent.</summary>
        public static T Of<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // The search is depth-first and returns the first match, or null when none exists.
                T found = control as T ?? Of<T>(control);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The tab of a navigator that shows the text.</summary>
        public static Button Tab(Control navigator, string text)
        {
            Control tabs = navigator.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Single(c => c.Name == "tabs");
            return tabs.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        static void ClickText(Form dialog, string text)
        {
            // The & mnemonic markers are stripped before comparing.
            dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>Answers the next message box with the button that shows the text (Yes, OK, …).</summary>
        public static Func<bool> AnswerMessage(string button)
        {
            return Answer(f => f.GetType().Name.Contains("MessageBox"), f => ClickText(f, button));
        }

        /// <summary>Types a path into the next open or save dialog and accepts it.</summary>
        public static void AnswerFile(string path)
        {
            Answer(f => f.GetType().FullName.Contains("CommonDialog"), f =>
            {
                // The editable drop-down is the file name field.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ClickText(f, f.Controls.OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open");
            });
        }

        public static Form Host(Control control)
        {
            var form = new Form { Width = 900, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // Show is not modal, so the handles exist and the test goes on.
            form.Show();
            return form;
        }
    }
}
