/*
 * Helpers for the form tests. Items gives a combo box's entries as strings, and MessageBoxClosed
 * runs a call while a timer closes any modal form the call opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TimeTable.Tests
{
    static class FormTesting
    {
        public static IEnumerable<string> Items(ComboBox comboBox)
        {
            return comboBox.Items.Cast<object>().Select(item => item.ToString());
        }

        // Runs the call, closing each message box it shows; tells whether there was one.
        public static bool MessageBoxClosed(Action call)
        {
            bool shown = false;
            // The Windows Forms timer ticks on this thread, so it fires only while the call pumps
            // messages, as a shown box does; if no box appears, the result stays false.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the forms first, because closing a form changes OpenForms
                    // during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        shown = true;
                        box.Close();
                    }
                };
                timer.Start();
                call();
            }
            return shown;
        }
    }
}
