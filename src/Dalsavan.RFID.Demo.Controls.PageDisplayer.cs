/*
 * Mirrors a PageDescription onto child controls. copy passes each field through a property that
 * reads and writes a child control directly, so the card keeps no second copy of what it shows,
 * apart from two page-position numbers that it only stores. Mouse down, mouse up and double click
 * on the card and on each of its four parts feed three shared handlers. These re-raise them as the
 * card's own events, with the card as sender. Mouse positions are first translated into card
 * coordinates, while a double tap carries an argument whose index is left at zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalsavan.RFID.Demo.Controls
{
	/// <summary>
	/// The card of PageCollectionControl: shows one PageDescription, with the icon and title
	/// across the top and the description below, over the page's background image and colour.
	/// A mouse down, up or double click anywhere on the card is reported in the card's own
	/// coordinates.
	/// </summary>
	public class PageDisplayer : System.Windows.Forms.UserControl
	{
		#region Fields
		private System.Windows.Forms.Panel titlePanel;
		private System.Windows.Forms.PictureBox featureIcon;
		private System.Windows.Forms.Label featureTitle;
		private System.Windows.Forms.Label featureDescr;
		/// <summary>
		/// These two numbers are kept only for the card's owner; nothing on the card draws or reads
		/// them.
		/// </summary>
		private int icon_IndexInPage;
		private int icon_PageNumber;
		#endregion

		#region Designer_generated_code

		/// <summary>
		/// Docking is laid out in reverse order of addition. So titlePanel, added last, takes the
		/// top 36 pixels first and featureDescr fills the rest; inside the panel, featureIcon takes
		/// the left 36 pixels before featureTitle fills what remains.
		/// </summary>
		private void InitializeComponent()
		{
			this.titlePanel = new System.Windows.Forms.Panel();
			this.featureIcon = new System.Windows.Forms.PictureBox();
			this.featureTitle = new System.Windows.Forms.Label();
			this.featureDescr = new System.Windows.Forms.Label();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// titlePanel
			// 
			this.titlePanel.Controls.Add(this.featureTitle);
			this.titlePanel.Controls.Add(this.featureIcon);
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(240, 36);
			this.titlePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.part_MouseDown);
			this.titlePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.part_MouseUp);
			this.titlePanel.DoubleClick += new System.EventHandler(this.part_DoubleClick);
			// 
			// featureIcon
			// 
			this.featureIcon.Dock = System.Windows.Forms.DockStyle.Left;
			this.featureIcon.Name = "featureIcon";
			this.featureIcon.Size = new System.Drawing.Size(36, 36);
			this.featureIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.featureIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.part_MouseDown);
			this.featureIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.part_MouseUp);
			this.featureIcon.DoubleClick += new System.EventHandler(this.part_DoubleClick);
			// 
			// featureTitle
			// 
			this.featureTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.featureTitle.Name = "featureTitle";
			this.featureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.featureTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.part_MouseDown);
			this.featureTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.part_MouseUp);
			this.featureTitle.DoubleClick += new System.EventHandler(this.part_DoubleClick);
			// 
			// featureDescr
			// 
			this.featureDescr.BackColor = System.Drawing.Color.Transparent;
			this.featureDescr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.featureDescr.Name = "featureDescr";
			this.featureDescr.Padding = new System.Windows.Forms.Padding(4);
			this.featureDescr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.part_MouseDown);
			this.featureDescr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.part_MouseUp);
			this.featureDescr.DoubleClick += new System.EventHandler(this.part_DoubleClick);
			// 
			// PageDisplayer
			// 
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.featureDescr);
			this.Controls.Add(this.titlePanel);
			this.Name = "PageDisplayer";
			this.Size = new System.Drawing.Size(240, 120);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.part_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.part_MouseUp);
			this.DoubleClick += new System.EventHandler(this.part_DoubleClick);
			this.titlePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public methods
		public PageDisplayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Puts every field of the entry on the card.
		/// </summary>
		public void copy(PageDescription page)
		{
			// A null page throws on this first read, before any field of the card has changed.
			this.Feature_Title = page.FeatureName;
			this.Feature_Title_Text_Font = page.FeatureName_Font;
			this.Feature_Title_BackColor = page.FeatureName_BackColor;
			this.Feature_descr_Text = page.Feature_Descrption;
			this.Feature_descr_Text_Font = page.Feature_Descrption_Font;
			this.Feature_Icon = page.Feature_Icon;
			this.Background_Image = page.Page_Background_Image;
			this.Page_BackColor = page.Page_BackColor;
			this.Icon_IndexInPage = page.Icon_IndexInPage;
			this.Icon_PageNumber = page.Icon_PageNumber;
		}
		#endregion

		#region Public properties
		public string Feature_Title
		{
			get
			{
				return this.featureTitle.Text;
			}
			set
			{
				this.featureTitle.Text = value;
			}
		}

		public Font Feature_Title_Text_Font
		{
			get
			{
				return this.featureTitle.Font;
			}
			set
			{
				this.featureTitle.Font = value;
			}
		}

		/// <summary>
		/// Only the title band is coloured here. The description label is transparent, so the
		/// card's own colour and its stretched background image show behind it.
		/// </summary>
		public Color Feature_Title_BackColor
		{
			get
			{
				return this.titlePanel.BackColor;
			}
			set
			{
				this.titlePanel.BackColor = value;
			}
		}

		public Image Feature_Icon
		{
			get
			{
				return this.featureIcon.Image;
			}
			set
			{
				this.featureIcon.Image = value;
			}
		}

		public string Feature_descr_Text
		{
			get
			{
				return this.featureDescr.Text;
			}
			set
			{
				this.featureDescr.Text = value;
			}
		}

		public Font Feature_descr_Text_Font
		{
			get
			{
				return this.featureDescr.Font;
			}
			set
			{
				this.featureDescr.Font = value;
			}
		}

		public Image Background_Image
		{
			get
			{
				return this.BackgroundImage;
			}
			set
			{
				this.BackgroundImage = value;
			}
		}

		public Color Page_BackColor
		{
			get
			{
				return this.BackColor;
			}
			set
			{
				this.BackColor = value;
			}
		}

		public int Icon_IndexInPage
		{
			get
			{
				return this.icon_IndexInPage;
			}
			set
			{
				this.icon_IndexInPage = value;
			}
		}

		public int Icon_PageNumber
		{
			get
			{
				return this.icon_PageNumber;
			}
			set
			{
				this.icon_PageNumber = value;
			}
		}
		#endregion

		#region Public events
		public delegate void PageDisplayerMouseUpHandler(object sender, MouseEventArgs e);
		public delegate void PageDisplayerMouseDownHandler(object sender, MouseEventArgs e);
		public delegate void pageDisplayerDoubleTapHandler(object sender, PDispCustomEvent e);

		public event PageDisplayerMouseDownHandler PageDisplayerMouseDown;
		public event PageDisplayerMouseUpHandler PageDisplayerMouseUp;
		public event pageDisplayerDoubleTapHandler PageDisplayerDoubleTap;
		#endregion

		#region Private events
		/// <summary>
		/// Gives the event's position in the card's coordinates, whichever part it came from.
		/// </summary>
		private MouseEventArgs toCard(object sender, MouseEventArgs e)
		{
			// The point goes through screen coordinates because each part has its own origin. For
			// example, x 110 on featureTitle, which sits 36 pixels in, becomes x 146 on the card.
			Point p = this.PointToClient(((Control)sender).PointToScreen(e.Location));
			return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
		}

		private void part_MouseDown(object sender, MouseEventArgs e)
		{
			if (PageDisplayerMouseDown != null)
				PageDisplayerMouseDown(this, toCard(sender, e));
		}

		private void part_MouseUp(object sender, MouseEventArgs e)
		{
			if (PageDisplayerMouseUp != null)
				PageDisplayerMouseUp(this, toCard(sender, e));
		}

		private void part_DoubleClick(object sender, System.EventArgs e)
		{
			// A double click has no position to translate, so only the card itself is passed on as
			// sender.
			if (PageDisplayerDoubleTap != null)
				PageDisplayerDoubleTap(this, new PDispCustomEvent());
		}
		#endregion
	}//class

	/// <summary>
	/// The argument of PageDisplayerDoubleTap and DisplayerDoubleTap. PageCollectionControl sets
	/// index to the general collection index of the entry shown.
	/// </summary>
	public class PDispCustomEvent : EventArgs
	{
		public int index;
	}//class

}//namespace
