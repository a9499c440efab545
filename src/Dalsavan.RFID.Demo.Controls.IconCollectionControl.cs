/*
 * A strip of five icon slots with left and right arrows that pages through a list of
 * PageDescription items, five to a page. On paint, the first time the list is non-empty each item
 * is numbered with its page and slot; whenever pageChanged is set, the current page's icons are
 * placed and the arrows are shown or hidden. Clicking an icon restarts a timer that bounces that
 * slot on a damped oscillation and raises ArrowOrIconClick with the slot number. Clicking an arrow
 * clears the slots, moves the page index by one and sets pageChanged, so the next paint refills
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using collections;

namespace Dalsavan.RFID.Demo.Controls
{
	[DesignTimeVisible(true)]
	public class IconCollectionControl : System.Windows.Forms.UserControl
	{
		#region Fields
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.PictureBox arrowRight;
		private System.Windows.Forms.PictureBox arrowLeft;
		private IconControl icon2;
		private IconControl icon3;
		private IconControl icon4;
		private IconControl icon5;
		private IconControl icon1;
		private System.Windows.Forms.PictureBox iconCollection_BckGrnd;

		private int numbOfIcons;
		/// <summary>
		/// Decay constant of the bounce in timer ticks; it is also the tick count after which the
		/// bouncing icon is snapped back to its rest position.
		/// </summary>
		private double tho = 50;
		/// <summary>
		/// Angular frequency of the bounce, in radians per tick.
		/// </summary>
		private double pseudoPuls = 0.7;
		/// <summary>
		/// Starting speed and starting offset of the oscillator, in pixels per tick and pixels;
		/// getPos combines both into its sine coefficient.
		/// </summary>
		private double initSpeed = -0.85;
		private double initDelta = 3;
		/// <summary>
		/// Slot (1 to 5) that last bounced; OnPaint also highlights this slot. A value of 0 is
		/// skipped by repositionBouncingIcon and setBkColor.
		/// </summary>
		public int bouncingIconIndex;
		public collections.ControlsList pageDesc_Collection;
		/// <summary>
		/// One-based; items whose Icon_PageNumber equals this value are the ones shown.
		/// </summary>
		private int pageIndex_current;
		private int totalNbOfPage;
		private Color highlightColor;
		private Color defaultColor;
		/// <summary>
		/// Makes the first paint with items highlight slot 1 once.
		/// </summary>
		private bool loadFirstMenu;
		/// <summary>
		/// When true, OnPaint does not re-highlight the bouncing slot.
		/// </summary>
		public bool PageCollectionControlMode = false;
		/// <summary>
		/// Starts true so the first paint with items fills the slots; the arrow handlers set it
		/// again.
		/// </summary>
		private bool pageChanged=true;
		/// <summary>
		/// Public, so a caller can set it back to true to have the next paint renumber the items,
		/// for example after adding more of them.
		/// </summary>
		public bool firstTime=true;
		/// <summary>
		/// Rest height shared by all five slots, read from icon1; the designer places all five at
		/// the same y.
		/// </summary>
		private int top ;
		/// <summary>
		/// Ticks elapsed in the current bounce; reset to 0 on each icon click.
		/// </summary>
		private double t;
		#endregion
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer_generated_code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconCollectionControl));
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.arrowRight = new System.Windows.Forms.PictureBox();
			this.arrowLeft = new System.Windows.Forms.PictureBox();
			this.iconCollection_BckGrnd = new System.Windows.Forms.PictureBox();
			this.icon1 = new Dalsavan.RFID.Demo.Controls.IconControl();
			this.icon5 = new Dalsavan.RFID.Demo.Controls.IconControl();
			this.icon4 = new Dalsavan.RFID.Demo.Controls.IconControl();
			this.icon3 = new Dalsavan.RFID.Demo.Controls.IconControl();
			this.icon2 = new Dalsavan.RFID.Demo.Controls.IconControl();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 25;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// arrowRight
			// 
			this.arrowRight.Image = ((System.Drawing.Image)(resources.GetObject("arrowRight.Image")));
			this.arrowRight.Location = new System.Drawing.Point(215, 14);
			this.arrowRight.Name = "arrowRight";
			this.arrowRight.Size = new System.Drawing.Size(20, 20);
			this.arrowRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.arrowRight.Visible = false;
			this.arrowRight.Click += new System.EventHandler(this.arrowRight_Click);
			// 
			// arrowLeft
			// 
			this.arrowLeft.Image = ((System.Drawing.Image)(resources.GetObject("arrowLeft.Image")));
			this.arrowLeft.Location = new System.Drawing.Point(3, 14);
			this.arrowLeft.Name = "arrowLeft";
			this.arrowLeft.Size = new System.Drawing.Size(20, 20);
			this.arrowLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.arrowLeft.Visible = false;
			this.arrowLeft.Click += new System.EventHandler(this.arrowLeft_Click);
			// 
			// iconCollection_BckGrnd
			// 
			this.iconCollection_BckGrnd.BackColor = System.Drawing.Color.White;
			this.iconCollection_BckGrnd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.iconCollection_BckGrnd.Location = new System.Drawing.Point(0, 0);
			this.iconCollection_BckGrnd.Name = "iconCollection_BckGrnd";
			this.iconCollection_BckGrnd.Size = new System.Drawing.Size(238, 48);
			this.iconCollection_BckGrnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.iconCollection_BckGrnd.Visible = false;
			// 
			// icon1
			// 
			this.icon1.BackColor = System.Drawing.Color.Gray;
			this.icon1.HiglightColor = System.Drawing.Color.Empty;
			this.icon1.image = ((System.Drawing.Image)(resources.GetObject("icon1.image")));
			this.icon1.Location = new System.Drawing.Point(29, 8);
			this.icon1.Name = "icon1";
			this.icon1.Size = new System.Drawing.Size(32, 32);
			this.icon1.TabIndex = 17;
			this.icon1.Visible = false;
			this.icon1.IconControlClick += new Dalsavan.RFID.Demo.Controls.IconControl.CustomIconClickHandler(this.icon1_CustomIconClick);
			// 
			// icon5
			// 
			this.icon5.BackColor = System.Drawing.Color.Gray;
			this.icon5.HiglightColor = System.Drawing.Color.Empty;
			this.icon5.image = ((System.Drawing.Image)(resources.GetObject("icon5.image")));
			this.icon5.Location = new System.Drawing.Point(180, 8);
			this.icon5.Name = "icon5";
			this.icon5.Size = new System.Drawing.Size(32, 32);
			this.icon5.TabIndex = 16;
			this.icon5.Visible = false;
			this.icon5.IconControlClick += new Dalsavan.RFID.Demo.Controls.IconControl.CustomIconClickHandler(this.icon5_CustomIconClick);
			// 
			// icon4
			// 
			this.icon4.BackColor = System.Drawing.Color.Gray;
			this.icon4.HiglightColor = System.Drawing.Color.Empty;
			this.icon4.image = ((System.Drawing.Image)(resources.GetObject("icon4.image")));
			this.icon4.Location = new System.Drawing.Point(143, 8);
			this.icon4.Name = "icon4";
			this.icon4.Size = new System.Drawing.Size(32, 32);
			this.icon4.TabIndex = 15;
			this.icon4.Visible = false;
			this.icon4.IconControlClick += new Dalsavan.RFID.Demo.Controls.IconControl.CustomIconClickHandler(this.icon4_CustomIconClick);
			// 
			// icon3
			// 
			this.icon3.BackColor = System.Drawing.Color.Gray;
			this.icon3.HiglightColor = System.Drawing.Color.Empty;
			this.icon3.image = ((System.Drawing.Image)(resources.GetObject("icon3.image")));
			this.icon3.Location = new System.Drawing.Point(105, 8);
			this.icon3.Name = "icon3";
			this.icon3.Size = new System.Drawing.Size(32, 32);
			this.icon3.TabIndex = 14;
			this.icon3.Visible = false;
			this.icon3.IconControlClick += new Dalsavan.RFID.Demo.Controls.IconControl.CustomIconClickHandler(this.icon3_CustomIconClick);
			// 
			// icon2
			// 
			this.icon2.BackColor = System.Drawing.Color.Gray;
			this.icon2.HiglightColor = System.Drawing.Color.Empty;
			this.icon2.image = ((System.Drawing.Image)(resources.GetObject("icon2.image")));
			this.icon2.Location = new System.Drawing.Point(67, 8);
			this.icon2.Name = "icon2";
			this.icon2.Size = new System.Drawing.Size(32, 32);
			this.icon2.TabIndex = 13;
			this.icon2.Visible = false;
			this.icon2.IconControlClick += new Dalsavan.RFID.Demo.Controls.IconControl.CustomIconClickHandler(this.icon2_CustomIconClick);
			// 
			// IconCollectionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.icon1);
			this.Controls.Add(this.icon5);
			this.Controls.Add(this.icon4);
			this.Controls.Add(this.icon3);
			this.Controls.Add(this.icon2);
			this.Controls.Add(this.arrowLeft);
			this.Controls.Add(this.arrowRight);
			this.Controls.Add(this.iconCollection_BckGrnd);
			this.Name = "IconCollectionControl";
			this.Size = new System.Drawing.Size(238, 48);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public methods
		public IconCollectionControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Add any constructor code after InitializeComponent call
			numbOfIcons = 0;
			top = this.icon1.Top ;
			// Slot 1 starts as the bouncing slot, so it is highlighted before any click.
			bouncingIconIndex = 1;
			pageDesc_Collection = new collections.ControlsList();
			this.pageIndex_current =1;
			this.totalNbOfPage = 1;
			this.loadFirstMenu = true;
			this.highlightColor = Color.Salmon;
			this.defaultColor = Color.Silver;
			// Under Mono a control that the shown background picture covers gets no paint of its
			// own, so each paint of the picture asks for one.
			this.iconCollection_BckGrnd.Paint += new PaintEventHandler(this.iconCollection_BckGrnd_Paint);
		}

		/// <summary>
		/// Fills each item's page number and slot from its position in the list, five per page.
		/// Example: item 5 gives 5 % 5 = 0 and 5 / 5 = 1, so slot 5 on page 1; item 6 gives 6 % 5 =
		/// 1 and 6 / 5 = 1, so slot 1 on page 2.
		/// </summary>
		public void setPageNbAndIndex()
		{
			for (int idx = 1; idx <= this.pageDesc_Collection.Count;idx++)
			{
				int i = idx % 5;
				int j = idx / 5;
				
				if (i == 0)
				{
					this.pageDesc_Collection[idx-1].Icon_IndexInPage = 5;
					this.pageDesc_Collection[idx-1].Icon_PageNumber = j;
				}
				else
				{
					this.pageDesc_Collection[idx-1].Icon_IndexInPage = i;
					this.pageDesc_Collection[idx-1].Icon_PageNumber = j + 1;
				}
			}
			// The page count is taken from the last item. An empty list makes the index -1 and
			// throws, which is why OnPaint calls this only when Count is not zero.
			this.totalNbOfPage = this.pageDesc_Collection[this.pageDesc_Collection.Count -1].Icon_PageNumber;
		}

		#endregion
			
		#region Public properties

		/// <summary>
		/// The setter appends each given item to the existing list rather than replacing it, so
		/// assigning the same list twice adds its items twice.
		/// </summary>
		public collections.ControlsList PageDescriptionCollection
		{
			get
			{
				return this.pageDesc_Collection;
			}
			set
			{
				foreach (PageDescription  item in value)
				{
					this.pageDesc_Collection.Add(item);
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int CurrentPageNumber
		{
			get
			{
				return pageIndex_current;
			}
			set
			{
				pageIndex_current = value ;	
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int TotalNbOfPage
		{
			get
			{
				return totalNbOfPage;
			}
		}

		public int CollectionCount
		{
			get
			{
				return this.pageDesc_Collection.Count;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int NumberOfIcons
		{
			get
			{
				return numbOfIcons;
			}
			set
			{
				numbOfIcons = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Color IconOutline_HighlightColor 
		{
			get
			{
				return icon1.HiglightColor;
			}
			set
			{
				// The getter reads only icon1, so this relies on all five slots being given the
				// same colour here. setBkColor colours the selected slot from highlightColor.
				this.highlightColor = value;
				icon1.HiglightColor = value;
				icon2.HiglightColor = value;
				icon3.HiglightColor = value;
				icon4.HiglightColor = value;
				icon5.HiglightColor = value;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Color IconOutline_DefaultColor 
		{
			get
			{
				return this.defaultColor;
			}
			set
			{
				this.defaultColor = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Color IconCollection_BckGrndColor 
		{
			get
			{
				return iconCollection_BckGrnd.BackColor;
			}
			// The background picture stays hidden until it has an image, so the control's own
			// BackColor is set too, keeping the visible colour the same either way.
			set
			{
				iconCollection_BckGrnd.BackColor = value;
				this.BackColor = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Image IconCollection_BckGrndImg
		{
			get
			{
				return this.iconCollection_BckGrnd.Image;
			}
			set
			{
				this.iconCollection_BckGrnd.Image = value;
				// The picture fills the whole control, so it is shown only while it has an image
				// to draw.
				this.iconCollection_BckGrnd.Visible = value != null;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Image Arrow_Left
		{
			get
			{
				return this.arrowLeft.Image;
			}
			set
			{
				this.arrowLeft.Image = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Image Arrow_Right
		{
			get
			{
				return this.arrowRight.Image;
			}
			set
			{
				this.arrowRight.Image = value;
			}
		}

		#endregion
		#region Private methods

		/// <summary>
		/// Puts the slot that was bouncing back at the shared rest height, undoing any offset the
		/// timer left.
		/// </summary>
		private void repositionBouncingIcon()
		{//move back bouncing icon to its original position
			if (this.bouncingIconIndex != 0)
			{
				switch (bouncingIconIndex)
				{
					case 1 :
						icon1.Top = top ;
						break;
					case 2 :
						icon2.Top = top ;
						break;
					case 3 :
						icon3.Top = top ;
						break;
					case 4 :
						icon4.Top = top ;
						break;
					case 5 :
						icon5.Top = top ;
						break;
					default:
						MessageBox.Show("Not Implemented? bouncing Index= " + this.bouncingIconIndex);
						break;
				}
			}
		}

		/// <summary>
		/// Evaluates a damped oscillator at tick t, x = e^(-t/tho) * (initDelta*cos(w t) + c2*sin(w
		/// t)). With the defaults c2 = (-0.85 + 3/50) / 0.7 ≈ -1.13, so t = 0 gives 3 and t = 1
		/// gives about 0.98 * (2.29 - 0.73) ≈ 1.54.
		/// </summary>
		private int getPos()
		{
			//damped oscillator function
			double exp= Math.Exp(- this.t/this.tho);
			double cos = Math.Cos (this.pseudoPuls*this.t);
			double sin = Math.Sin (this.pseudoPuls * this.t);
			double c2 = (this.initSpeed + this.initDelta/this.tho) / this.pseudoPuls ;
			double x = exp * (this.initDelta * cos + c2 * sin);
			// The cast truncates toward zero, so 1.54 becomes 1 and small late values become 0.
			// The timer adds these as steps, and the truncation errors build up, which is one
			// reason the icon is snapped back to top afterwards.
			return (int)x;		
		}

		/// <summary>
		/// Runs every 25 ms while the bounce is active. Each tick moves the bouncing slot by one
		/// getPos step and advances t.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			switch (bouncingIconIndex)
			{
				case 1:
					// Screen y grows downward, so subtracting a positive value lifts the icon.
					this.icon1.Top = this.icon1.Top - getPos();
					t+=1;
					break;
				case 2:
					this.icon2.Top = this.icon2.Top - getPos();
					t+=1;
					break;
				case 3:
					this.icon3.Top = icon3.Top - getPos();
					t+=1;
					break;
				case 4:
					this.icon4.Top = icon4.Top - getPos();
					t+=1;
					break;
				case 5:
					this.icon5.Top = icon5.Top - getPos();
					t+=1;
					break;
				default:
					MessageBox.Show("Not Implemented? bouncing Index= " + this.bouncingIconIndex);
					break;
			}
			// Once t passes tho (50 ticks, about 1.25 s), every later tick ends by snapping the
			// icon back to top.
			if (t > this.tho)
			{
				this.repositionBouncingIcon();
			}
	
		}

		/// <summary>
		/// Colours one slot with the highlight colour and leaves the others as they are; callers
		/// clear all slots first with resetAllIconBckColor. An index of 0 leaves every slot
		/// unchanged.
		/// </summary>
		public void setBkColor(int index)
		{
			switch(index)
			{
				case 1:
					this.icon1.BackColor = this.highlightColor;
					break ;
				case 2:
					this.icon2.BackColor = this.highlightColor;
					break ;
				case 3:
					this.icon3.BackColor = this.highlightColor;
					break ;
				case 4:
					this.icon4.BackColor = this.highlightColor;
					break ;
				case 5:
					this.icon5.BackColor = this.highlightColor;
					break ;
				case 0:
					break ;
				default:
					MessageBox.Show("Index in setBkColor>5");
					break;
			}
		}
		
		/// <summary>
		/// Shows an image in one slot at its rest height. It first clears every highlight and stops
		/// the timer, so a bounce that is still running stops where it is and only this slot is
		/// moved back.
		/// </summary>
		public void setIcon(int  index,System.Drawing.Image img)
		{
			this.resetAllIconBckColor();
			this.timer1.Enabled = false;
			switch(index)
			{
				case 1:
					this.icon1.Top = top;
					this.icon1.Visible=true;
					this.icon1.image = img ;
					break ;
				case 2:
					this.icon2.Top = top;
					this.icon2.Visible=true;
					this.icon2.image = img ;
					break ;
				case 3:
					this.icon3.Top = top;
					this.icon3.Visible=true;
					this.icon3.image = img ;
					break ;
				case 4:
					this.icon4.Top = top;
					this.icon4.Visible=true;
					this.icon4.image = img ;
					break ;
				case 5:
					this.icon5.Top = top;
					this.icon5.Visible=true;
					this.icon5.image = img ;
					break ;
				default:
					MessageBox.Show("Index in setIcon >5");
					break;
			}

		}
			
		/// <summary>
		/// Only L_Arrow and R_Arrow are handled; passing Icon changes nothing.
		/// </summary>
		public void setArrowVisibility(EventEnum arrow,bool IsVisible)
		{
			if(IsVisible == true && arrow == EventEnum.L_Arrow)
			{
				this.arrowLeft.Visible = true;
				return ;
			}
			else if (IsVisible == false && arrow == EventEnum.L_Arrow)
			{
				this.arrowLeft.Visible = false;
				return;
			}
			else if(IsVisible == true && arrow == EventEnum.R_Arrow)
			{
				this.arrowRight.Visible = true;
				return ;
			}
			else if (IsVisible == false && arrow == EventEnum.R_Arrow)
			{
				this.arrowRight.Visible = false;

			}

		}
		
		public void resetAllIconBckColor()
		{
			this.icon1.BackColor = defaultColor;
			this.icon2.BackColor = defaultColor;
			this.icon3.BackColor = defaultColor;
			this.icon4.BackColor = defaultColor;
			this.icon5.BackColor = defaultColor;
		}

		/// <summary>
		/// Hides all five slots and both arrows and gives each slot the default colour. After this
		/// only a paint with pageChanged set shows anything again.
		/// </summary>
		public void init()
		{
			this.icon1.init();
			this.icon1.BackColor = this.defaultColor ;
			this.icon1.Visible = false;
			this.icon2.init();
			this.icon2.BackColor = this.defaultColor;
			this.icon2.Visible = false;
			this.icon3.init();
			this.icon3.BackColor = this.defaultColor;
			this.icon3.Visible = false;
			this.icon4.init();
			this.icon4.BackColor = this.defaultColor;
			this.icon4.Visible = false;
			this.icon5.init();
			this.icon5.BackColor = this.defaultColor;
			this.icon5.Visible = false;
			this.setArrowVisibility(EventEnum.L_Arrow,false);
			this.setArrowVisibility(EventEnum.R_Arrow,false);	
		}
		
		/// <summary>
		/// The work below happens only when the list has items. The design-mode block and the
		/// pageChanged block can both run in the same paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if (this.pageDesc_Collection.Count != 0)
			{
				// Numbering happens once; setting firstTime back to true is what lets items added
				// later be numbered.
				if (firstTime)
				{
					setPageNbAndIndex();
					this.firstTime =false;
				}

				// In the designer, the current page's slots are placed on every paint. Items
				// without an icon are skipped so the slot keeps its designer image.
				if ((this.Site!= null) && (this.Site.DesignMode))
				{
					for (int i=1;i <= this.pageDesc_Collection.Count;i++)
					{
						if (this.pageDesc_Collection[i-1].Icon_PageNumber == this.pageIndex_current)
						{
							if (this.pageDesc_Collection[i-1].Feature_Icon != null )
							{
							this.setIcon(pageDesc_Collection[i-1].Icon_IndexInPage,this.pageDesc_Collection[i-1].Feature_Icon);
							}
						}
					}
					// Example: with 12 items there are 3 pages. Page 1 shows only the right arrow,
					// page 2 shows both arrows and page 3 shows only the left one.
					if (this.pageIndex_current != this.totalNbOfPage)
					{
						this.setArrowVisibility(EventEnum.R_Arrow,true);
					}
					else
					{
						this.setArrowVisibility(EventEnum.R_Arrow,false);
					}

					if (this.pageIndex_current > 1)
					{
						this.setArrowVisibility(EventEnum.L_Arrow,true);
					}
					else
					{
						this.setArrowVisibility(EventEnum.L_Arrow,false);
					}
				}


				// At run time slots are filled only after a page change, and even a null icon is
				// passed to setIcon.
				if (pageChanged ==true)
				{
					for (int i=1; i<= this.pageDesc_Collection.Count;i++)
					{
						if (this.pageDesc_Collection[i-1].Icon_PageNumber == this.pageIndex_current)
						{
							this.setIcon(pageDesc_Collection[i-1].Icon_IndexInPage,this.pageDesc_Collection[i-1].Feature_Icon);
						}
					}
					pageChanged =false;

					if (this.pageIndex_current != this.totalNbOfPage)
					{
						this.setArrowVisibility(EventEnum.R_Arrow,true);
					}
					else
					{
						this.setArrowVisibility(EventEnum.R_Arrow,false);
					}

					if (this.pageIndex_current > 1)
					{
						this.setArrowVisibility(EventEnum.L_Arrow,true);
					}
					else
					{
						this.setArrowVisibility(EventEnum.L_Arrow,false);
					}
				}

				// setIcon clears all highlights, so the highlight is applied after the slots are
				// filled.
				if (loadFirstMenu)
				{
					this.setBkColor(1);
					this.loadFirstMenu = false;
				}

				// Because this runs on every paint, the bouncing slot stays highlighted even after
				// a page change.
				if (this.PageCollectionControlMode == false)
				{
					this.setBkColor(this.bouncingIconIndex);
				}

			}
		}
		#endregion
		#region Public events
		public delegate void ArrowAndIconClickHandler(object sender, CustomEvent e);

		[EditorBrowsable(EditorBrowsableState.Never)]
		public event ArrowAndIconClickHandler ArrowOrIconClick;

		/// <summary>
		/// The event is raised only when there are subscribers; the sender is always this control.
		/// </summary>
		protected virtual void OnArrowOrIconClick(CustomEvent e)
		{
			if (ArrowOrIconClick != null)
				ArrowOrIconClick(this, e);
       }

		#endregion

		#region Private events
		private void iconCollection_BckGrnd_Paint(object sender, PaintEventArgs e)
		{
			this.Invalidate();
		}

		/// <summary>
		/// Casts the element, so anything that is not a PageDescription throws
		/// InvalidCastException.
		/// </summary>
		private void addinCollection(object elemnt, System.ComponentModel.CollectionChangeEventArgs evt)
		{
		this.pageDesc_Collection.Add((PageDescription) elemnt);
		}

		
		/// <summary>
		/// Icon handlers follow the same steps for their own slot: clear highlights, move the
		/// previous slot back, restart t, reset this slot to top, start the timer, then raise the
		/// event with the slot number.
		/// </summary>
		private void icon1_CustomIconClick(object sender, System.EventArgs e)
		{	
			this.resetAllIconBckColor();
			// This runs before bouncingIconIndex changes, so the icon that was bouncing is the one
			// put back and is not left displaced.
			this.repositionBouncingIcon();
			this.t = 0 ;
			this.icon1.Top = this.top;
			this.bouncingIconIndex = 1;
			this.timer1.Enabled = true;
			CustomEvent customEvt = new CustomEvent(EventEnum.Icon,1);
			OnArrowOrIconClick(customEvt);
		}
		

		private void icon2_CustomIconClick(object sender, System.EventArgs e)
		{
			this.resetAllIconBckColor();
			this.repositionBouncingIcon();
			this.t = 0 ;
			this.icon2.Top = this.top;
			this.bouncingIconIndex = 2;
			this.timer1.Enabled = true;
			CustomEvent customEvt = new CustomEvent(EventEnum.Icon, 2);
			OnArrowOrIconClick(customEvt);
		}

		
		private void icon3_CustomIconClick(object sender, System.EventArgs e)
		{
			this.resetAllIconBckColor();
			this.repositionBouncingIcon();
			this.t = 0 ;
			this.icon3.Top = this.top;
			this.bouncingIconIndex = 3;
			this.timer1.Enabled = true;
			CustomEvent customEvt = new CustomEvent(EventEnum.Icon, 3);
			OnArrowOrIconClick(customEvt);
		}

		
		private void icon4_CustomIconClick(object sender, System.EventArgs e)
		{
			this.resetAllIconBckColor();
			this.repositionBouncingIcon();
			this.t = 0 ;
			this.icon4.Top = this.top;
			this.bouncingIconIndex = 4;
			this.timer1.Enabled = true;
			CustomEvent customEvt = new CustomEvent(EventEnum.Icon, 4);
			OnArrowOrIconClick(customEvt);
		}

		
		private void icon5_CustomIconClick(object sender, System.EventArgs e)
		{	
			this.resetAllIconBckColor();
			this.repositionBouncingIcon();
			this.t = 0 ;
			this.icon5.Top = this.top;
			this.bouncingIconIndex = 5;
			this.timer1.Enabled = true;
			CustomEvent customEvt = new CustomEvent(EventEnum.Icon, 5);
			OnArrowOrIconClick(customEvt);
		}

		/// <summary>
		/// Reports the arrow click with index -1, then clears the slots and steps the page back.
		/// The page index is not checked against any bound; OnPaint hides the left arrow on page 1.
		/// </summary>
		public void arrowLeft_Click(object sender, System.EventArgs e)
		{
			CustomEvent customEvt = new CustomEvent(EventEnum.L_Arrow, -1);
			this.init();
			this.pageIndex_current-- ;
			this.pageChanged = true;	
			OnArrowOrIconClick(customEvt);
		}

		/// <summary>
		/// Same as the left arrow, stepping the page forward; OnPaint hides the right arrow on the
		/// last page.
		/// </summary>
		public void arrowRight_Click(object sender, System.EventArgs e)
		{
			CustomEvent customEvt = new CustomEvent(EventEnum.R_Arrow, -1);
			this.init();
			this.pageIndex_current++ ;
			this.pageChanged = true;
			OnArrowOrIconClick(customEvt);

		}
		#endregion

	}//class

	/// <summary>
	/// Click data for ArrowOrIconClick: the kind of click, plus the slot for icon clicks.
	/// </summary>
	public class CustomEvent : EventArgs
	{
		public EventEnum type;
		/// <summary>
		/// -1 for arrow clicks and 1 to 5 for icon clicks. For an icon index outside 1 to 5, a
		/// message box is shown and the field keeps its default of 0.
		/// </summary>
		public float index ; //generic variable is icon or window
		
		public CustomEvent(EventEnum t,int i)
		{
			type = t;
				
			// For arrows, the passed i is ignored.
			if (t != EventEnum.Icon)
			{
				this.index = -1 ;
				return ;
			}
			
			if (i <= 5 && i >= 1)
			{				
				index = i ;
				return ;
			}
			MessageBox.Show("Error in CustomEvent, Icon index out of bounds");
		}
		

	}//class

}//namespace
