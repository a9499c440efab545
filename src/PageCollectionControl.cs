/*
 * Shows a strip of icons above or below a pair of cards, and slides a new card into view whenever
 * an icon, a strip arrow or a horizontal swipe picks a different page description. The two
 * PageDisplayer cards take turns: menuPage_current names the resting one, load_PageDisplayer fills
 * the other, placePageDisplayer parks it off screen, and timer1_Tick moves both cards until the
 * incoming one reaches X 0, then flips menuPage_current. The strip shows five icons per strip
 * page, so getGeneralIndexInCollection turns a 1-based position on the current strip page into a
 * 0-based collection index. Clicks that arrive during a slide are held and replayed when it ends,
 * and strip clicks and card double-taps are passed on through ArrowOrIconClick and
 * DisplayerDoubleTap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalsavan.RFID.Demo.Controls
{
    [Serializable()]
    public partial class PageCollectionControl : UserControl
    {
        /// <summary>
        /// 1-based position, on the current strip page, of the icon whose card is showing or
        /// sliding in; it is updated as soon as a slide starts, not when the slide ends.
        /// </summary>
        private int iconIndex_current;
        /// <summary>
        /// Target position taken from the last click; the arrow handling sets it to 5 or 1 so that
        /// a strip page change lands on the last or first icon.
        /// </summary>
        private int iconIndex_next;
        /// <summary>
        /// 1 or 2, naming the resting card. It changes only in timer1_Tick when a slide finishes,
        /// so during a slide it still names the outgoing card.
        /// </summary>
        private int menuPage_current;
        /// <summary>
        /// Stays set until the first paint that finds a nonempty collection; that paint docks the
        /// strip and loads the first description.
        /// </summary>
        private bool firstTime;
        /// <summary>
        /// True from the start of a slide until timer1_Tick sees the incoming card at X 0; while it
        /// is true, clicks are queued instead of acted on.
        /// </summary>
        private bool onGoingAnimation;
        /// <summary>
        /// Direction of the current slide: true moves both cards left with the new card coming in
        /// from the right, false the opposite.
        /// </summary>
        private bool rightToLeft;
        /// <summary>
        /// Where the last press on either card happened; the matching release compares its X with
        /// this to detect a swipe.
        /// </summary>
        private Point mouseDownCoord;

        /// <summary>
        /// Shadow positions of menuPage1 and menuPage2. timer1_Tick adds to these and copies them
        /// into Location, so any code that moves a card directly must also set its shadow point, as
        /// OnPaint and placePageDisplayer do.
        /// </summary>
        private Point p_mp1;
        private Point p_mp2;

        /// <summary>
        /// Pixels moved per tick. With a 240-pixel park distance the incoming card passes through
        /// 160, 80 and 0, and one more tick sees 0 and stops the timer.
        /// </summary>
        private int translation_step;
        /// <summary>
        /// Horizontal travel between press and release must exceed this many pixels before a
        /// release counts as a swipe.
        /// </summary>
        private int mouseSensititvity;

        /// <summary>
        /// The click received most recently during a slide; an earlier one is overwritten, so only
        /// the last is replayed when the slide ends.
        /// </summary>
        private CustomEvent lastClickedIconOrArrow;

        /// <summary>
        /// Read by the first nonempty paint to choose the strip's Dock, and on every slide by
        /// placePageDisplayer to choose the parked card's Y.
        /// </summary>
        private bool iconCollection_DockedDown;

        /// <summary>
        /// Raised on every call of the strip click handler, including swipe-generated icon steps,
        /// before the control decides whether to slide or queue; a queued click is raised again
        /// when it is replayed.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public event IconCollectionControl.ArrowAndIconClickHandler ArrowOrIconClick;
        /// <summary>
        /// Raised when either card is double-tapped, with the event's index replaced by the
        /// collection index of the current icon.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public event PageDisplayer.pageDisplayerDoubleTapHandler DisplayerDoubleTap;
        public PageCollectionControl()
        {
            InitializeComponent();
            iconContainer1.PageCollectionControlMode = true;
            iconCollection_DockedDown = false;
            // Shadow points start at the designer positions: menuPage1 on screen at X 0, menuPage2
            // at X 240 to its right.
            p_mp1 = new Point(menuPage1.Location.X, menuPage1.Location.Y);
            p_mp2 = new Point(menuPage2.Location.X, menuPage2.Location.Y);

            mouseDownCoord = new Point();
            // Card 1 and icon 1 start current, matching OnPaint, which highlights icon 1 and loads
            // the first description into menuPage1.
            menuPage_current = 1;
            iconIndex_next = 0;
            iconIndex_current = 1;

            translation_step = 80;
            rightToLeft = true;
            firstTime = true;
            mouseSensititvity = 50;//pixels

            onGoingAnimation = false;

            // The designer sets no Interval, so the timer starts at the Windows Forms default of
            // 100 ms and this makes it 50 ms. A minor version above 0 holds for 6.1 but not for
            // 6.0 or 10.0.
            if (Environment.OSVersion.Version.Minor > 0)
            {
                //duplicate the speed
                timer1.Interval = timer1.Interval / 2;
            }
        }
        /// <summary>
        /// Exposes the strip's own description collection; OnPaint, load_PageDisplayer and the
        /// click handlers all index into it, so its order is the order of icons across strip pages.
        /// </summary>
        public collections.ControlsList MenuPageCollection
        {
            get
            {
                return iconContainer1.pageDesc_Collection;
            }
        }
        /// <summary>
        /// Get/set the fact to dock down IconCollection container
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public bool IconCollectionDockedDown
        {
            get
            {
                return this.iconCollection_DockedDown;
            }
            set
            {
                // The strip's Dock is chosen only on the first nonempty paint, so a change after
                // that moves where incoming cards park but not the strip itself.
                iconCollection_DockedDown = value;
            }
        }
        /// <summary>
        /// Get/set the background image of the IconCollection container
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public Image IconCollectionBckGrndImg
        {
            get
            {
                return this.iconContainer1.IconCollection_BckGrndImg;
            }
            set
            {
                this.iconContainer1.IconCollection_BckGrndImg = value;
            }
        }
        /// <summary>
        /// Get/set the background color of the IconCollection container
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public Color IconCollectionBckGrndColor
        {
            get
            {
                return this.iconContainer1.IconCollection_BckGrndColor;
            }
            set
            {
                iconContainer1.IconCollection_BckGrndColor = value;
            }
        }
        /// <summary>
        /// Get/set the default outline binder color(of the icon position indicator)
        /// when an icon is not selected
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public Color IconOutline_DefaultColor
        {
            get
            {
                return this.iconContainer1.IconOutline_DefaultColor;
            }
            set
            {
                iconContainer1.IconOutline_DefaultColor = value;
            }
        }
        /// <summary>
        /// Get/set the selected outline binder color(of the icon position indicator)
        /// when an icon is selected
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public Color IconOutline_HighlightColor
        {
            get
            {
                return this.iconContainer1.IconOutline_HighlightColor;
            }
            set
            {
                iconContainer1.IconOutline_HighlightColor = value;
            }
        }
        /// <summary>
        /// Get/set the Left Arrow icon
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public Image IconCollectionArrowLeft
        {
            get
            {
                return this.iconContainer1.Arrow_Left;
            }
            set
            {
                this.iconContainer1.Arrow_Left = value;
            }
        }
        /// <summary>
        /// Get/set the Right Arrow icon
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public Image IconCollectionArrowRight
        {
            get
            {
                return this.iconContainer1.Arrow_Right;
            }
            set
            {
                this.iconContainer1.Arrow_Right = value;
            }
        }

        /// <summary>
        /// Five icons per strip page: position 3 on strip page 2 gives 5 * 1 + 3 - 1 = 7. The
        /// result depends on the strip's CurrentPageNumber at the moment of the call.
        /// </summary>
        public int getGeneralIndexInCollection(int IndexOnPage)
        {
            return 5 * (iconContainer1.CurrentPageNumber - 1) + IndexOnPage - 1;
        }
        /// <summary>
        /// Fills whichever card is not resting with the description at the given position and
        /// highlights that icon. Callers start the timer first, but ticks run on the same UI
        /// thread, so the card is filled before the first tick moves it.
        /// </summary>
        private void load_PageDisplayer(int index)
        {
            // When index - 1 reaches the count nothing is loaded or highlighted; with three
            // descriptions, position 4 is skipped.
            if (index - 1 < iconContainer1.pageDesc_Collection.Count)
            {
                if (menuPage_current == 1)
                {
                    menuPage2.copy(iconContainer1.PageDescriptionCollection[getGeneralIndexInCollection(index)]);
                    iconContainer1.setBkColor(index);
                }
                else
                {
                    menuPage1.copy(iconContainer1.PageDescriptionCollection[getGeneralIndexInCollection(index)]);
                    iconContainer1.setBkColor(index);
                }
            }
        }

        /// <summary>
        /// The cards and the strip cover this control's whole surface, and under Mono a covered
        /// control gets no first paint, so the first paint is asked for here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (iconContainer1.pageDesc_Collection.Count != 0)
            {
                // In the designer every paint rebuilds the strip: icons for at most the first five
                // descriptions, and the right arrow only when more than five exist and so a second
                // strip page does too.
                if (base.Site!=null && base.Site.DesignMode)
                {
                    iconContainer1.init();
                    menuPage1.copy(iconContainer1.PageDescriptionCollection[0]);

                    for (int i = 1; i <= iconContainer1.PageDescriptionCollection.Count
                        && i <= 5; i++)
                    {
                        iconContainer1.setIcon(i, iconContainer1.PageDescriptionCollection[i - 1].Feature_Icon);
                    }
                    if (iconContainer1.PageDescriptionCollection.Count > 5)
                    {
                        iconContainer1.setArrowVisibility(EventEnum.R_Arrow, true);
                    }
                    else
                    {
                        iconContainer1.setArrowVisibility(EventEnum.R_Arrow, false);
                    }
                    iconContainer1.setBkColor(1);

                }

                // Runs once, on the first paint that finds descriptions; later docking changes are
                // not applied here.
                if (firstTime)
                {
                    iconContainer1.setBkColor(1);
                    menuPage1.copy(iconContainer1.pageDesc_Collection[0]);
                    if (!iconCollection_DockedDown)
                    {
                        // Docked at the top, the strip sits above the cards, matching the Y that
                        // placePageDisplayer gives parked cards when not docked down.
                        this.iconContainer1.Dock = DockStyle.Top;
                    }
                    else
                    {
                        this.iconContainer1.Dock = DockStyle.Bottom;
                        // When the strip is docked at the bottom, the card is moved to the
                        // control's top, and its shadow point with it.
                        this.menuPage1.Location = new Point(0, 0);
                        p_mp1 = this.menuPage1.Location;
                    }
                    firstTime = false;
                }
            }
            else
            {
                // With no descriptions every paint blanks menuPage1 and reinitialises the strip,
                // and firstTime stays set so the first description is loaded once one exists.
                this.menuPage1.copy(new PageDescription());
                iconContainer1.init();
            }

        }

        /// <summary>
        /// Each tick moves both cards by translation_step pixels in the same direction, and the
        /// slide stops only when the incoming card's X equals exactly 0. placePageDisplayer parks
        /// the incoming card a whole number of translation_steps away, so it always lands on 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The incoming card is the one that is not menuPage_current. The arrival check runs
            // before the move, so the tick after the card reaches 0 is the one that stops the
            // timer.
            if (rightToLeft)
            {
                if (menuPage_current == 1)
                {
                    if (menuPage2.Location.X == 0)
                    {
                        timer1.Enabled = false;
                        onGoingAnimation = false;
                        // The resting card flips only now, so placePageDisplayer and
                        // load_PageDisplayer target the right card when the queued click is
                        // replayed.
                        menuPage_current = 2;
                        menuPage2.Refresh();
                        // onGoingAnimation is already false, so the replayed click is acted on and
                        // can start a new slide from the card that just arrived.
                        if (lastClickedIconOrArrow != null)
                        {
                            iconContainer1_ArrowOrIconClick_1(new object(), lastClickedIconOrArrow);
                        }
                        lastClickedIconOrArrow = null;
                    }
                    else
                    {

                        // Both cards move together, so the outgoing card, which rested at X 0,
                        // leaves by exactly the distance the incoming one travels.
                        p_mp1.X -= translation_step;
                        p_mp2.X -= translation_step;
                        this.menuPage1.Location = p_mp1;
                        this.menuPage2.Location = p_mp2;
                    }

                }
                else
                {
                    if (menuPage1.Location.X == 0)
                    {
                        timer1.Enabled = false;
                        onGoingAnimation = false;
                        menuPage_current = 1;
                        menuPage1.Refresh();
                        if (lastClickedIconOrArrow != null)
                        {
                            iconContainer1_ArrowOrIconClick_1(new object(), lastClickedIconOrArrow);
                        }
                        lastClickedIconOrArrow = null;
                    }
                    else
                    {
                        p_mp1.X -= translation_step;
                        p_mp2.X -= translation_step;
                        this.menuPage1.Location = p_mp1;
                        this.menuPage2.Location = p_mp2;
                    }    
                }               
            }
            else
            {
                // Left-to-right slide: the same steps with X increasing, the incoming card having
                // been parked at minus the park distance.
                if (menuPage_current == 1)
                {
                    if (menuPage2.Location.X == 0)
                    {
                        timer1.Enabled = false;
                        onGoingAnimation = false;
                        menuPage_current = 2;
                        menuPage2.Refresh();
                        if (lastClickedIconOrArrow != null)
                        {
                            iconContainer1_ArrowOrIconClick_1(new object(), lastClickedIconOrArrow);
                        }
                        lastClickedIconOrArrow = null;
                    }
                    else
                    {
                        p_mp1.X += translation_step;
                        p_mp2.X += translation_step;
                        this.menuPage1.Location = p_mp1;
                        this.menuPage2.Location = p_mp2;
                    } 
  
                }
                else
                {
                    if (menuPage1.Location.X == 0)
                    {
                        timer1.Enabled = false;
                        onGoingAnimation = false;
                        menuPage_current = 1;
                        menuPage1.Refresh();
                        if (lastClickedIconOrArrow != null)
                        {
                            iconContainer1_ArrowOrIconClick_1(new object(), lastClickedIconOrArrow);
                        }
                        lastClickedIconOrArrow = null;
                    }
                    else
                    {
                        p_mp1.X += translation_step;
                        p_mp2.X += translation_step;
                        this.menuPage1.Location = p_mp1;
                        this.menuPage2.Location = p_mp2;
                    }

                }
            }

        }

        /// <summary>
        /// Parks the card that is not showing just off screen, on the side it will slide in from.
        /// With rightToLeft it parks at +width, otherwise at -width, where width is the screen
        /// working-area width rounded up to a multiple of translation_step. Its Y is set just below
        /// the icon strip, or at 0 when the strip is docked at the bottom. The shadow
        /// point for that card is updated to match, because timer1_Tick moves from the shadow
        /// point, not from Location.
        /// </summary>
        private void placePageDisplayer()
        {
            // A 250-pixel working area gives (250 + 79) / 80 * 80 = 320, so four moves; a
            // 240-pixel one stays 240.
            int parkDistance = (Screen.PrimaryScreen.WorkingArea.Width + translation_step - 1)
                / translation_step * translation_step;
            if (!iconCollection_DockedDown)
            {
                if (rightToLeft)
                {
                    if (menuPage_current == 1)
                    {
                        // Y is just below the strip's bottom edge: with the designer strip at Y 0
                        // and 48 high, the card parks at Y 48, its designer position.
                        this.menuPage2.Location = new Point(parkDistance,
                            this.iconContainer1.Location.Y + this.iconContainer1.Size.Height);
                        p_mp2 = this.menuPage2.Location;
                    }
                    else
                        if (menuPage_current == 2)
                        {
                            this.menuPage1.Location = new Point(parkDistance,
                                            this.iconContainer1.Location.Y + this.iconContainer1.Size.Height);
                            p_mp1 = this.menuPage1.Location;
                        }
                        else
                        {
                            MessageBox.Show("Error: current_MenuPage can only be 1 or 2 ");
                        }
                }
                
                else
                {
                    if (menuPage_current == 1)
                    {
                        this.menuPage2.Location = new Point(-parkDistance,
                            this.iconContainer1.Location.Y + this.iconContainer1.Size.Height);
                        p_mp2 = this.menuPage2.Location;
                    }
                else
                        if (menuPage_current == 2)
                        {
                            this.menuPage1.Location = new Point(-parkDistance,
                                            this.iconContainer1.Location.Y + this.iconContainer1.Size.Height);
                            p_mp1 = this.menuPage1.Location;
                        }
                        else
                        {
                            MessageBox.Show("Error: current_MenuPage can only be 1 or 2 ");
                        }
                }
            }
            else
            { //IconCollection_Docked mode
                // Docked down, cards sit at the top of the control, where OnPaint put menuPage1.
                if (rightToLeft)
                {
                    if (menuPage_current == 1)
                    {
                        this.menuPage2.Location = new Point(parkDistance, 0);
                        p_mp2 = this.menuPage2.Location;
                    }
                    else
                        if (menuPage_current == 2)
                        {
                            this.menuPage1.Location = new Point(parkDistance, 0);
                            p_mp1 = this.menuPage1.Location;
                        }
                        else
                        {
                            MessageBox.Show("Error: current_MenuPage can only be 1 or 2 ");
                        }
                }
                else
                {
                    if (menuPage_current == 1)
                    {
                        this.menuPage2.Location = new Point(-parkDistance, 0);
                        p_mp2 = this.menuPage2.Location;
                    }
                    else
                        if (menuPage_current == 2)
                        {
                            this.menuPage1.Location = new Point(-parkDistance, 0);
                            p_mp1 = this.menuPage1.Location;
                        }
                        else
                        {
                            MessageBox.Show("Error: current_MenuPage can only be 1 or 2 ");
                        }
                }
            }
           
        }
        private void menuPage1_PageDisplayerMouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDownCoord.X = e.X;
            this.mouseDownCoord.Y = e.Y;
        }
        private void menuPage1_PageDisplayerMouseUp(object sender, MouseEventArgs e)
        {
            // Four cases in order: a left swipe from icon 5 with a later strip page turns the
            // strip page right; a left swipe from icons 1 to 4 steps to the next icon if its
            // description exists; a right swipe from icon 1 with an earlier strip page turns left;
            // a right swipe from icons 2 to 5 steps back. A press at X 200 and release at X 120 is
            // a left swipe, since 200 > 120 + 50; travel of 50 pixels or less does nothing.
            if(mouseDownCoord.X>e.X + mouseSensititvity &&
                iconContainer1.CurrentPageNumber<iconContainer1.TotalNbOfPage
                 && iconIndex_current==5 )
            {                
                iconContainer1.arrowRight_Click(sender,e);                
            }
            else
                if (mouseDownCoord.X > e.X + mouseSensititvity && 
                    iconIndex_current < 5 && iconIndex_current >= 1 
                    && getGeneralIndexInCollection(iconIndex_current+1)
                    <iconContainer1.CollectionCount)
                {
                   
                        // Highlights are cleared before the synthetic click, which highlights the
                        // new icon itself when no slide is running.
                        iconContainer1.resetAllIconBckColor();
                        // The synthetic click takes the same path as a strip click, so it raises
                        // ArrowOrIconClick and is queued if a slide is running.
                        iconContainer1_ArrowOrIconClick_1(new object(),new CustomEvent(EventEnum.Icon,iconIndex_current + 1));                    
                }
                else
                    if (mouseDownCoord.X + mouseSensititvity < e.X &&
                        iconContainer1.CurrentPageNumber > 1 && iconIndex_current == 1)
                    {                       
                        iconContainer1.arrowLeft_Click(sender, e);                        
                    }
                    else
                        if (mouseDownCoord.X + mouseSensititvity < e.X &&
                            iconIndex_current <= 5 && iconIndex_current > 1)
                        {                               
                                
                                iconContainer1.resetAllIconBckColor();
                                iconContainer1_ArrowOrIconClick_1(new object(), new CustomEvent(EventEnum.Icon, iconIndex_current - 1));                                
                        }

        }

        private void menuPage2_PageDisplayerMouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDownCoord.X = e.X;
            this.mouseDownCoord.Y = e.Y;
        }
        /// <summary>
        /// Same gestures as on menuPage1, so swipes work on whichever card is showing.
        /// </summary>
        private void menuPage2_PageDisplayerMouseUp(object sender, MouseEventArgs e)
        {
            if (mouseDownCoord.X > e.X + mouseSensititvity &&
                iconContainer1.CurrentPageNumber < iconContainer1.TotalNbOfPage
                 && iconIndex_current == 5)
            {              
                iconContainer1.arrowRight_Click(sender, e);
            }
            else
                if (mouseDownCoord.X > e.X + mouseSensititvity &&
                    iconIndex_current < 5 && iconIndex_current >= 1
                    && getGeneralIndexInCollection(iconIndex_current + 1)
                    < iconContainer1.CollectionCount)
                {                    
                    iconContainer1.resetAllIconBckColor();
                    iconContainer1_ArrowOrIconClick_1(new object(), new CustomEvent(EventEnum.Icon, iconIndex_current + 1));                    
                }
                else
                    if (mouseDownCoord.X + mouseSensititvity < e.X &&
                        iconContainer1.CurrentPageNumber > 1 && iconIndex_current == 1)
                    {                        
                        iconContainer1.arrowLeft_Click(sender, e);                        
                    }
                    else
                        if (mouseDownCoord.X + mouseSensititvity < e.X &&
                            iconIndex_current <= 5 && iconIndex_current > 1)
                        {                                                        
                            iconContainer1.resetAllIconBckColor();
                            iconContainer1_ArrowOrIconClick_1(new object(), new CustomEvent(EventEnum.Icon, iconIndex_current - 1));                                
                        }
        }
        private void iconContainer1_ArrowOrIconClick_1(object sender, CustomEvent e)
        {
            // e.index is the clicked position on the strip page; -1 is treated as no icon.
            iconIndex_next = (int)e.index;
            OnArrowOrIconClick(e);
            // The event has already been raised to subscribers; acting on it waits for timer1_Tick
            // to replay it.
            if (onGoingAnimation)
            {          
                lastClickedIconOrArrow = e;
                return;
            }
            // Acts only for a different icon whose collection index exists; with 7 descriptions,
            // position 3 on strip page 2 gives index 7, not below 7, so it is ignored.
            if (iconIndex_next != -1 && iconIndex_current != iconIndex_next
                && e.type == EventEnum.Icon && !onGoingAnimation
                && (getGeneralIndexInCollection(iconIndex_next)) 
                < (iconContainer1.PageDescriptionCollection.Count))
            {               
                iconContainer1.resetAllIconBckColor();
                iconContainer1.setBkColor(iconIndex_next);
                // A higher position slides the new card in from the right, a lower one from the
                // left.
                if (iconIndex_current < iconIndex_next)
                {
                    rightToLeft = true;
                    placePageDisplayer();
                    onGoingAnimation = true;
                    timer1.Enabled = true;
                }
                else
                {
                    rightToLeft = false;
                    placePageDisplayer();
                    onGoingAnimation = true;
                    timer1.Enabled = true;
                }
                // load_PageDisplayer relies on menuPage_current rather than iconIndex_current, so
                // the order of these two lines does not change which card is filled.
                iconIndex_current = iconIndex_next;
                load_PageDisplayer(iconIndex_next);
            }
            else
                if (e.type != EventEnum.Icon && !onGoingAnimation)
                {
                    // The left arrow lands on position 5 and the right arrow on position 1, and
                    // the slide direction follows the arrow.
                    if (e.type == EventEnum.L_Arrow)
                        iconIndex_next = 5;
                    else
                        if (e.type == EventEnum.R_Arrow)
                            iconIndex_next = 1;

                    // Any non-icon type other than R_Arrow takes the left-to-right branch.
                    if (e.type == EventEnum.R_Arrow)
                    {
                        rightToLeft = true;
                        onGoingAnimation = true;
                        
                        placePageDisplayer();
                        timer1.Enabled = true;
                    }
                    else
                    {
                        rightToLeft = false;
                        placePageDisplayer();
                        onGoingAnimation = true;
                        timer1.Enabled = true;
                    }
                    // getGeneralIndexInCollection reads the strip's CurrentPageNumber as it stands
                    // when this handler runs.
                    load_PageDisplayer(iconIndex_next);
                    iconIndex_current = iconIndex_next;
                }
        }       
        //Raise the ArrowOrIconClick event
        protected virtual void OnArrowOrIconClick(CustomEvent e)
        {
            // An event with no subscribers is null, hence the check before raising it.
            if (ArrowOrIconClick != null)
            {
                ArrowOrIconClick(this, e);
            }
        }

        protected virtual void OnDisplayerDoubleTap(PDispCustomEvent e)
        {
            if (DisplayerDoubleTap != null)
            {
                DisplayerDoubleTap(this, e);
            }
        }

        private void menuPage1_PageDisplayerDoubleTap(object sender, PDispCustomEvent e)
        {
            // The index is overwritten with the collection index of the current icon: icon 2 on
            // strip page 3 gives 5 * 2 + 2 - 1 = 11, a position in MenuPageCollection.
            e.index = getGeneralIndexInCollection(iconIndex_current);           
           OnDisplayerDoubleTap(e);
        }

        private void menuPage2_PageDisplayerDoubleTap(object sender, PDispCustomEvent e)
        {
            // Both cards report the current icon, whichever card was tapped.
            e.index = getGeneralIndexInCollection(iconIndex_current);
            OnDisplayerDoubleTap(e);
        }
        
    }
}
