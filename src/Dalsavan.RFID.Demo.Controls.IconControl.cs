using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalsavan.RFID.Demo.Controls
{
	/// <summary>
	/// One icon slot of IconCollectionControl. Its BackColor is the slot's outline: the picture is
	/// drawn inset by a small margin, so the colour shows as a frame around it.
	/// </summary>
	public class IconControl : System.Windows.Forms.UserControl
	{
		#region Fields
		private const int margin = 3;
		private System.Drawing.Image iconImage;
		private System.Drawing.Color higlightColor;
		#endregion

		#region Designer_generated_code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// IconControl
			// 
			this.Name = "IconControl";
			this.Size = new System.Drawing.Size(32, 32);
			this.Click += new System.EventHandler(this.IconControl_Click);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public methods
		public IconControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clears the picture, so that a slot the next page leaves empty shows nothing stale.
		/// </summary>
		public void init()
		{
			this.image = null;
		}
		#endregion

		#region Public properties
		public System.Drawing.Image image
		{
			get
			{
				return this.iconImage;
			}
			set
			{
				this.iconImage = value;
				this.Invalidate();
			}
		}

		public System.Drawing.Color HiglightColor
		{
			get
			{
				return this.higlightColor;
			}
			set
			{
				this.higlightColor = value;
			}
		}
		#endregion

		#region Private methods
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.iconImage != null)
			{
				e.Graphics.DrawImage(this.iconImage, margin, margin,
					this.Width - 2 * margin, this.Height - 2 * margin);
			}
		}
		#endregion

		#region Public events
		public delegate void CustomIconClickHandler(object sender, System.EventArgs e);

		public event CustomIconClickHandler IconControlClick;

		private void IconControl_Click(object sender, System.EventArgs e)
		{
			if (IconControlClick != null)
				IconControlClick(this, e);
		}
		#endregion
	}//class

}//namespace
