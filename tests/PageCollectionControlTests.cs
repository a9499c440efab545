/*
 * Drives a shown PageCollectionControl through raised clicks, drags and double clicks. It pumps
 * the message loop until the card on screen shows the expected title, so each assertion sees the
 * state after any slide has ended. Every test disposes its form through using.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Dalsavan.RFID.Demo.Controls.Tests
{
    public class PageCollectionControlTests
    {
        [Fact]
        public void ShowsFirstEntryWithSlot1Highlighted()
        {
            PageCollectionControl pages = Ui.Pages(7);
            using (Ui.Show(pages))
            {
                Assert.Equal("Feature 1", Ui.Card(pages).Feature_Title);
                // Salmon is the highlight the test expects when no colour has been set.
                Assert.Equal(Color.Salmon, Ui.Part<IconControl>(pages, "icon1").BackColor);
            }
        }

        [Fact]
        public void SwipeLongerThan50PxShowsNextEntryAndShorterChangesNothing()
        {
            PageCollectionControl pages = Ui.Pages(7);
            using (Ui.Show(pages))
            {
                PageDisplayer card = Ui.Card(pages);
                // Down at 100 and up at 60 on the card is a 40 pixel swipe, under the 50 pixel
                // limit. After a second of pumping, the first entry must still be shown.
                Ui.Drag(card, 100, card, 60);
                Ui.Pump(1000);
                Assert.Equal("Feature 1", Ui.Card(pages).Feature_Title);
                // Down on the title (36 px right of the card's edge), up on the card: 56 px.
                Ui.Drag(Ui.Part<Label>(card, "featureTitle"), 110, card, 90);
                Assert.Equal("Feature 2", Ui.CardTitle(pages, "Feature 2"));
            }
        }

        [Fact]
        public void DoubleTapReportsIndexOfEntryShown()
        {
            PageCollectionControl pages = Ui.Pages(7);
            List<int> taps = new List<int>();
            pages.DisplayerDoubleTap += (sender, e) => taps.Add(e.index);
            using (Ui.Show(pages))
            {
                // Slot 3 of page 1 holds the third entry, whose zero-based index 2 is what the
                // double tap must report.
                Ui.Click(Ui.Part<IconControl>(pages, "icon3"));
                Assert.Equal("Feature 3", Ui.CardTitle(pages, "Feature 3"));
                // The double click is raised on the description label, so it reaches the card
                // through part_DoubleClick and must then surface as DisplayerDoubleTap.
                Ui.Raise(Ui.Part<Label>(Ui.Card(pages), "featureDescr"), "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal(new[] { 2 }, taps);
            }
        }

        [Fact]
        public void AppearancePropertiesShowOnScreen()
        {
            PageCollectionControl pages = Ui.Pages(7);
            pages.IconOutline_HighlightColor = Color.Yellow;
            pages.IconCollectionBckGrndImg = new Bitmap(10, 10);
            using (Ui.Show(pages))
            {
                Assert.Equal(Color.Yellow, Ui.Part<IconControl>(pages, "icon1").BackColor);
                // Setting the strip background image shows this picture box, and clearing it a few
                // steps later hides it again.
                Assert.True(Ui.Part<PictureBox>(pages, "iconCollection_BckGrnd").Visible);
                // The strip under the picture is still painted.
                Assert.True(Ui.Part<IconControl>(pages, "icon5").Visible);
                pages.IconCollectionBckGrndImg = null;
                Assert.False(Ui.Part<PictureBox>(pages, "iconCollection_BckGrnd").Visible);
            }
        }

        [Fact]
        public void PagesOfFiveEntries()
        {
            PageCollectionControl pages = Ui.Pages(11);
            using (Ui.Show(pages))
            {
                IconCollectionControl strip = Ui.Part<IconCollectionControl>(pages, "iconContainer1");
                // Eleven entries at five per page make three pages, holding 5, 5 and 1 entries.
                Assert.Equal(3, strip.TotalNbOfPage);
                // The expected numbers follow general index = (page - 1) × 5 + slot - 1, with page
                // and slot counted from one: index 5 is page 2 slot 1, index 9 is page 2 slot 5,
                // and page 3 slot 1 is index 10.
                Assert.Equal(new[] { 2, 1 }, new[] { pages.MenuPageCollection[5].Icon_PageNumber, pages.MenuPageCollection[5].Icon_IndexInPage });
                Assert.Equal(new[] { 2, 5 }, new[] { pages.MenuPageCollection[9].Icon_PageNumber, pages.MenuPageCollection[9].Icon_IndexInPage });
                strip.CurrentPageNumber = 3;
                Assert.Equal(10, pages.getGeneralIndexInCollection(1));
            }
        }

        [Fact]
        public void ArrowsChangePageAndSlideToItsEdgeEntry()
        {
            PageCollectionControl pages = Ui.Pages(7);
            List<string> clicks = new List<string>();
            pages.ArrowOrIconClick += (sender, e) => clicks.Add(e.type + " " + e.index);
            using (Ui.Show(pages))
            {
                IconCollectionControl strip = Ui.Part<IconCollectionControl>(pages, "iconContainer1");
                // The arrow handlers are called directly with a null sender. Moving right from
                // page 1 must slide to entry 6, the first of page 2, and report R_Arrow with index
                // -1.
                strip.arrowRight_Click(null, System.EventArgs.Empty);
                Assert.Equal("Feature 6", Ui.CardTitle(pages, "Feature 6"));
                Assert.Equal(2, strip.CurrentPageNumber);
                Assert.Equal(new[] { "R_Arrow -1" }, clicks);
                strip.arrowLeft_Click(null, System.EventArgs.Empty);
                // Going back left lands on entry 5, the last of page 1.
                Assert.Equal("Feature 5", Ui.CardTitle(pages, "Feature 5"));
            }
        }

        [Fact]
        public void ClickDuringSlideIsReplayedAfterIt()
        {
            PageCollectionControl pages = Ui.Pages(7);
            using (Ui.Show(pages))
            {
                Ui.Click(Ui.Part<IconControl>(pages, "icon2"));
                // This click arrives while the slide to entry 2 is still running; the test expects
                // it to be carried out afterwards, ending on entry 4.
                Ui.Click(Ui.Part<IconControl>(pages, "icon4"));
                Assert.Equal("Feature 4", Ui.CardTitle(pages, "Feature 4"));
            }
        }

        [Fact]
        public void DockedDownPutsStripAtBottom()
        {
            PageCollectionControl pages = Ui.Pages(7);
            pages.IconCollectionDockedDown = true;
            // A non-zero location shows that the card's Top is measured inside the control, not in
            // the form.
            pages.Location = new Point(0, 30);
            using (Ui.Show(pages))
            {
                Assert.Equal(DockStyle.Bottom, Ui.Part<IconCollectionControl>(pages, "iconContainer1").Dock);
                // The card stands at the control's top, before and after a slide.
                Assert.Equal(0, Ui.Card(pages).Top);
                Ui.Click(Ui.Part<IconControl>(pages, "icon2"));
                Assert.Equal("Feature 2", Ui.CardTitle(pages, "Feature 2"));
                Ui.Click(Ui.Part<IconControl>(pages, "icon1"));
                Assert.Equal("Feature 1", Ui.CardTitle(pages, "Feature 1"));
                Assert.Equal(0, Ui.Card(pages).Top);
            }
        }

        [Fact]
        public void SlideEndsOnScreenWhoseWidthIsNotAMultipleOfTheStep()
        {
            // The primary Screen's private working-area field is overwritten with a width of 810,
            // a width the test name says is not a multiple of the slide step. finally puts the
            // real value back for the tests that follow.
            FieldInfo workArea = typeof(Screen).GetField("workarea", BindingFlags.NonPublic | BindingFlags.Instance);
            Rectangle real = Screen.PrimaryScreen.WorkingArea;
            workArea.SetValue(Screen.PrimaryScreen, new Rectangle(0, 0, 810, real.Height));
            try
            {
                PageCollectionControl pages = Ui.Pages(7);
                using (Ui.Show(pages))
                {
                    Ui.Click(Ui.Part<IconControl>(pages, "icon2"));
                    Assert.Equal("Feature 2", Ui.CardTitle(pages, "Feature 2"));
                    Ui.Click(Ui.Part<IconControl>(pages, "icon1"));
                    Assert.Equal("Feature 1", Ui.CardTitle(pages, "Feature 1"));
                }
            }
            finally
            {
                workArea.SetValue(Screen.PrimaryScreen, real);
            }
        }

        [Fact]
        public void EmptyCollectionShowsDefaultsAndNoSlot()
        {
            PageCollectionControl pages = Ui.Pages(0);
            using (Ui.Show(pages))
            {
                Assert.Equal("Name of the Feature", Ui.Card(pages).Feature_Title);
                // With no entries, the card keeps its default title and the first slot stays
                // hidden.
                Assert.False(Ui.Part<IconControl>(pages, "icon1").Visible);
            }
        }
    }
}
