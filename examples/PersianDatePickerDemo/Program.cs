/*
 * Opens a demo form with a PersianDatePicker above a PropertyGrid bound to it, so the picker's
 * properties can be edited live.
 */
using System;
using System.Windows.Forms;

namespace PersianDatePickerDemo
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var picker = new PersianDatePicker { Dock = DockStyle.Top };
            var form = new Form { Text = "PersianDatePicker", Width = 400, Height = 500 };
            form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = picker });
            // The picker is added after the Fill grid, so it docks first and takes the top strip.
            form.Controls.Add(picker);
            Application.Run(form);
        }
    }
}
