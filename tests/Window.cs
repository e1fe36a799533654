/*
 * A test harness around one FormQUALEVO, built the way Program builds it. It shows the form, finds
 * controls by name, reads list rows and firmware resources, and clicks buttons while it collects
 * and closes any message boxes the click raises. The assembly attribute stops xUnit from running
 * test classes in parallel, so one test at a time holds windows and cameras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelraTia.Tests
{
    // The main window as Program creates it, driven as a user drives it: its buttons are clicked and
    // the message boxes they show are read and closed.
    public sealed class Window : IDisposable
    {
        public readonly FormQUALEVO Form = new FormQUALEVO();

        public Window()
        {
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches child controls at any depth; Single throws when the name matches no control
            // or several.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public ListView Adapters { get { return Get<ListView>("listViewNic"); } }

        public ListView Cameras { get { return Get<ListView>("listViewCam"); } }

        public static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        public ListViewItem Camera(string mac)
        {
            // The third column of a camera row holds its MAC; Single throws on a missing or
            // duplicate MAC.
            return Cameras.Items.Cast<ListViewItem>().Single(item => item.SubItems[2].Text == mac);
        }

        // Returns the text of each message box the click shows, in order.
        public List<string> Click(string button)
        {
            var shown = new List<string>();
            // PerformClick runs the handler synchronously, and a message box's modal loop keeps
            // dispatching timer ticks. Every 50 ms the tick closes any open boxes, which lets the
            // handler continue.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // msgbox_text is a private field of Mono's MessageBoxForm, so it is read
                        // by reflection.
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                Get<Button>(button).PerformClick();
            }
            return shown;
        }

        public static byte[] Resource(string name)
        {
            return (byte[])new ResourceManager("SelraTia.Properties.Resources", typeof(FormQUALEVO).Assembly).GetObject(name);
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
