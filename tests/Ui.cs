/*
 * Test helpers that put a control in a shown form and pump Windows messages so timers and slides
 * make progress. In place of real mouse input, they call a control's protected On methods by
 * reflection. Card and CardTitle find the displayer standing at X 0 and wait for it to show a
 * given title.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dalsavan.RFID.Demo.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalsavan.RFID.Demo.Controls.Tests
{
    /// <summary>
    /// Shows controls in a Form, pumps the message loop while their timers run, and raises the
    /// mouse events that a user's clicks would raise on a part of a control.
    /// </summary>
    static class Ui
    {
        public static Form Show(Control control)
        {
            Form form = new Form();
            form.ClientSize = new Size(260, 240);
            form.Controls.Add(control);
            form.Show();
            // 300 ms of pumping lets the form lay out and paint before the test acts; the caller
            // disposes the returned form.
            Pump(300);
            return form;
        }

        public static void Pump(int milliseconds, Func<bool> until = null)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each round, so a result that is already true returns
            // at once. Otherwise the loop stops at the time limit without failing, and the
            // caller's assertion reports the outcome.
            while (watch.ElapsedMilliseconds < milliseconds && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static T Part<T>(Control root, string name) where T : Control
        {
            // Searches all descendants, and indexing the empty result throws if no control has the
            // name.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Drag(Control down, int downX, Control up, int upX)
        {
            Raise(down, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, downX, 10, 0));
            Raise(up, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, upX, 10, 0));
        }

        /// <summary>The card that stands on screen, at X 0.</summary>
        public static PageDisplayer Card(PageCollectionControl pages)
        {
            PageDisplayer first = Part<PageDisplayer>(pages, "menuPage1");
            // If menuPage1 is not at X 0, menuPage2 is returned without checking where it stands.
            return first.Location.X == 0 ? first : Part<PageDisplayer>(pages, "menuPage2");
        }

        /// <summary>Pumps until the card on screen shows the title, or for 5 s.</summary>
        public static string CardTitle(PageCollectionControl pages, string expected)
        {
            Pump(5000, () => Card(pages).Feature_Title == expected);
            return Card(pages).Feature_Title;
        }

        public static PageCollectionControl Pages(int count)
        {
            PageCollectionControl pages = new PageCollectionControl();
            for (int i = 1; i <= count; i++)
            {
                pages.MenuPageCollection.Add(Entry(i));
            }
            return pages;
        }

        public static PageDescription Entry(int number)
        {
            PageDescription entry = new PageDescription();
            entry.FeatureName = "Feature " + number;
            entry.Feature_Icon = new Bitmap(32, 32);
            return entry;
        }
    }
}
