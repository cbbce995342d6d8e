using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.Tests
{
    /// <summary>
    /// Stands in for the clerk at the screen.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs action, pressing OK on each message box that it shows, and gives the text of the
        /// last one (Mono keeps it in the box's field msgbox_text), or null when none was shown.
        /// </summary>
        public static string Answer(Action action)
        {
            string text = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (field != null)
                        {
                            text = (string)field.GetValue(form);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        public static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Presses OK on a settings dialog shown on screen and gives the message it answers with.
        /// </summary>
        public static string PressOk(Form form)
        {
            return Answer(((Button)Find(form, "okBtn")).PerformClick);
        }
    }
}
