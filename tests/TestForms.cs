using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests create forms and modal dialogs, which must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LEDLinkEditor.Tests
{
    static class TestForms
    {
        /// <summary>
        /// Runs action; while it runs, the first open form of the given type name is handed to
        /// onOpen, which must close it. Returns that form's text and, for a message box, its message.
        /// </summary>
        public static string WhileOpen(string typeName, Action<Form> onOpen, Action action)
        {
            string seen = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                    if (form == null)
                    {
                        return;
                    }
                    timer.Stop();
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen = message != null ? (string)message.GetValue(form) : form.Text;
                    onOpen(form);
                };
                timer.Start();
                action();
            }
            return seen;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
