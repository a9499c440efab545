/*
 * Builds one window holding both controls, fills each with seven generated entries, attaches
 * console logging to their events and then hands over to the Windows Forms message loop. Entry
 * draws a numbered, coloured 32 by 32 icon for each entry. Main attaches every handler before
 * Application.Run, which blocks until the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalsavan.RFID.Demo.Controls;

namespace Example
{
    /// <summary>
    /// Hosts a PageCollectionControl and a standalone IconCollectionControl, each with 7 entries,
    /// and writes every click and double tap they report to the console.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs its controls.
        /// </summary>
        [STAThread]
        static void Main()
        {
            PageCollectionControl pages = new PageCollectionControl();
            pages.Location = new Point(0, 0);
            IconCollectionControl strip = new IconCollectionControl();
            strip.Location = new Point(0, 180);
            for (int i = 1; i <= 7; i++)
            {
                // Each control gets its own entry from a separate Entry call, so no
                // PageDescription or bitmap is shared between the two.
                pages.MenuPageCollection.Add(Entry(i));
                strip.PageDescriptionCollection.Add(Entry(i));
            }
            pages.ArrowOrIconClick += delegate(object sender, CustomEvent e)
            {
                Console.WriteLine("PageCollectionControl ArrowOrIconClick " + e.type + " " + e.index);
            };
            pages.DisplayerDoubleTap += delegate(object sender, PDispCustomEvent e)
            {
                Console.WriteLine("PageCollectionControl DisplayerDoubleTap " + e.index);
            };
            strip.ArrowOrIconClick += delegate(object sender, CustomEvent e)
            {
                Console.WriteLine("IconCollectionControl ArrowOrIconClick " + e.type + " " + e.index);
            };

            Form form = new Form();
            form.Text = "Dalsavan.RFID.Demo.Controls example";
            form.ClientSize = new Size(260, 240);
            form.Controls.Add(pages);
            form.Controls.Add(strip);
            Application.Run(form);
        }

        static PageDescription Entry(int number)
        {
            Bitmap icon = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(icon))
            {
                // For number 7, red is 280 % 256 = 24 and blue is 255 - 210 = 45. From number 9
                // on, blue falls below zero and Color.FromArgb throws, so number has to stay at 8
                // or below.
                g.Clear(Color.FromArgb(40 * number % 256, 90, 255 - 30 * number));
                g.DrawString(number.ToString(), new Font("Tahoma", 14, FontStyle.Bold), Brushes.White, 6, 4);
            }
            PageDescription entry = new PageDescription();
            entry.FeatureName = "Feature " + number;
            entry.Feature_Descrption = "Description of feature " + number;
            entry.Feature_Icon = icon;
            return entry;
        }
    }
}
