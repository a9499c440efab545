/*
 * Checks that clicking a strip slot reports it at once, and that the slot then moves away from its
 * resting Top and comes back to it.
 */
using System.Collections.Generic;
using Xunit;

namespace Dalsavan.RFID.Demo.Controls.Tests
{
    public class IconCollectionControlTests
    {
        [Fact]
        public void ClickedSlotRaisesIconEventAndBouncesBackToRest()
        {
            IconCollectionControl strip = new IconCollectionControl();
            for (int i = 1; i <= 7; i++)
            {
                strip.PageDescriptionCollection.Add(Ui.Entry(i));
            }
            List<string> clicks = new List<string>();
            strip.ArrowOrIconClick += (sender, e) => clicks.Add(e.type + " " + e.index);
            using (Ui.Show(strip))
            {
                IconControl icon2 = Ui.Part<IconControl>(strip, "icon2");
                int rest = icon2.Top;
                Ui.Click(icon2);
                Assert.Equal(new[] { "Icon 2" }, clicks);
                // The move is awaited for up to 1 s and the return for up to 5 s, with timers
                // running meanwhile.
                Ui.Pump(1000, () => icon2.Top != rest);
                Assert.NotEqual(rest, icon2.Top);
                Ui.Pump(5000, () => icon2.Top == rest);
                Assert.Equal(rest, icon2.Top);
            }
        }
    }
}
