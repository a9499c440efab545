/*
 * Holds the text, fonts, colours and images for one feature page, plus the page number and slot
 * that IconCollectionControl.setPageNbAndIndex gives it. ControlsList stores these items as a
 * typed list over CollectionBase.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalsavan.RFID.Demo.Controls
{
	[Serializable]
	public class PageDescription
	{
		#region Fields
		private string descr_Text ;
		private Color pageBackColor ;
		private string Feature_NameLbl ;
		private Color Feature_NameLbl_BackColor ;
		private Image Background_Image ;
		private Color Background_ImagePicBox_BackColor;
		private System.Drawing.Image feature_icon;	
		private System.Drawing.Color feature_icon_backcolor;
		private System.Drawing.Font Feature_descr_Text_Font ;
		private System.Drawing.Font Feature_Title_Text_Font ;
		/// <summary>
		/// Both stay 0 until setPageNbAndIndex numbers the item; page 0 never matches the control's
		/// page index, which starts at 1.
		/// </summary>
		private int icon_PageNumber;
		private int icon_IndexInPage;
		#endregion

		#region Public methods
		/// <summary>
		/// Gives each new item placeholder texts, colours and two new Tahoma 10 fonts, one plain
		/// and one bold.
		/// </summary>
		public PageDescription()
		{
			this.descr_Text = "Feature Description Area";
			this.pageBackColor = Color.LightSalmon ;
			this.Feature_NameLbl = "Name of the Feature";
			this.Feature_NameLbl_BackColor = Color.RoyalBlue;
			this.Feature_descr_Text_Font = new Font ("Tahoma",10);
			this.Feature_Title_Text_Font = new Font ("Tahoma",10,FontStyle.Bold);
			// With no icon, the designer leaves the slot as it was, while run-time paging passes
			// null to the slot.
			this.feature_icon = null;
			this.Background_Image = null;
		}
		#endregion
		#region Public properties

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Font Feature_Descrption_Font
		{
			get
			{
				return this.Feature_descr_Text_Font;
			}
			set
			{
				this.Feature_descr_Text_Font = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Feature_Descrption
		{
			get
			{
				return this.descr_Text;
			}
			set
			{
				this.descr_Text = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Font FeatureName_Font
		{
			get
			{
				return this.Feature_Title_Text_Font;
			}
			set
			{
				this.Feature_Title_Text_Font = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public string FeatureName
		{
			get
			{
				return this.Feature_NameLbl;
			}
			set
			{
				this.Feature_NameLbl = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Drawing.Color FeatureName_BackColor
		{
			get
			{
				return this.Feature_NameLbl_BackColor;
			}
			set
			{
				this.Feature_NameLbl_BackColor = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Image Page_Background_Image
		{
			get
			{
				return this.Background_Image;
			}
			set
			{
				this.Background_Image = value;
			}
		}
			
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Color Page_BackColor
		{
			get
			{
				return this.pageBackColor;
			}
			set
			{
				this.pageBackColor = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public Image Feature_Icon
		{
			get
			{
				return this.feature_icon;
			}
			set
			{
				this.feature_icon = value;
			}
		}

		/// <summary>
		/// Slot 1 to 5 within the page; the control uses it to pick which slot shows Feature_Icon.
		/// </summary>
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
	}//class

}//namespace

namespace collections 
{
	/// <summary>
	/// Typed list of PageDescription items that IconCollectionControl pages through in list order,
	/// five to a page.
	/// </summary>
	[Serializable]
	public class ControlsList : System.Collections.CollectionBase
	{
		public System.ComponentModel.CollectionChangeEventArgs collectionChanged ;

		public ControlsList()
		{
		}

		/// <summary>
		/// Writes to InnerList directly, so CollectionBase hooks such as OnInsert are skipped; only
		/// calls made through the IList interface reach them.
		/// </summary>
		public void Add(Dalsavan.RFID.Demo.Controls.PageDescription si)
		{
			InnerList.Add(si);
		}

		/// <summary>
		/// Does nothing when the item is not in the list.
		/// </summary>
		public void Remove(Dalsavan.RFID.Demo.Controls.PageDescription si)
		{
			InnerList.Remove(si);
		}

		/// <summary>
		/// Uses Equals, which PageDescription does not override here, so this is a reference match.
		/// </summary>
		public bool Contains(Dalsavan.RFID.Demo.Controls.PageDescription si)
		{
			return InnerList.Contains(si);
		}

		/// <summary>
		/// The getter casts, so a non-PageDescription that was added through IList throws
		/// InvalidCastException here.
		/// </summary>
		public Dalsavan.RFID.Demo.Controls.PageDescription this[int i] 
		{
			get
			{ 
				return ((Dalsavan.RFID.Demo.Controls.PageDescription) InnerList[i]); 
			}  
			set
			{ 
				InnerList[i] = value;
			}  
		}

		public void AddRange(Dalsavan.RFID.Demo.Controls.PageDescription[] si)
		{
			InnerList.AddRange(si);
		}

		/// <summary>
		/// Returns a new array, so changing the array does not change the list, though it holds the
		/// same item objects.
		/// </summary>
		public Dalsavan.RFID.Demo.Controls.PageDescription[] GetValues()
		{
			Dalsavan.RFID.Demo.Controls.PageDescription[] si = 
				new Dalsavan.RFID.Demo.Controls.PageDescription[InnerList.Count]; 
			InnerList.CopyTo(0,si,0,InnerList.Count);
			return si; 
		}
		protected override void OnInsert(int index, object value)
		{
			base.OnInsert(index, value);
		}

	}//class

}//namespace
