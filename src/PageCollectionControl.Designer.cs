namespace Dalsavan.RFID.Demo.Controls
{
    partial class PageCollectionControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCollectionControl));
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuPage1 = new PageDisplayer();
            this.menuPage2 = new PageDisplayer();
            this.iconContainer1 = new IconCollectionControl();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuPage1
            // 
            this.menuPage1.BackColor = System.Drawing.Color.Silver;
            this.menuPage1.Background_Image = null;
            this.menuPage1.Feature_descr_Text = "Feature Description";
            this.menuPage1.Feature_descr_Text_Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.menuPage1.Feature_Icon = null;
            this.menuPage1.Feature_Title = "Feature Name";
            this.menuPage1.Feature_Title_BackColor = System.Drawing.Color.White;
            this.menuPage1.Feature_Title_Text_Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.menuPage1.Icon_IndexInPage = 0;
            this.menuPage1.Icon_PageNumber = 0;
            this.menuPage1.Location = new System.Drawing.Point(0, 48);
            this.menuPage1.Name = "menuPage1";
            this.menuPage1.Page_BackColor = System.Drawing.Color.Silver;
            this.menuPage1.Size = new System.Drawing.Size(236, 115);
            this.menuPage1.TabIndex = 11;
            this.menuPage1.PageDisplayerMouseUp += new PageDisplayer.PageDisplayerMouseUpHandler(this.menuPage1_PageDisplayerMouseUp);
            this.menuPage1.PageDisplayerMouseDown += new PageDisplayer.PageDisplayerMouseDownHandler(this.menuPage1_PageDisplayerMouseDown);
            this.menuPage1.PageDisplayerDoubleTap += new PageDisplayer.pageDisplayerDoubleTapHandler(this.menuPage1_PageDisplayerDoubleTap);
            // 
            // menuPage2
            // 
            this.menuPage2.BackColor = System.Drawing.Color.White;
            this.menuPage2.Background_Image = null;
            this.menuPage2.Feature_descr_Text = "label1";
            this.menuPage2.Feature_descr_Text_Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.menuPage2.Feature_Icon = null;
            this.menuPage2.Feature_Title = "label1";
            this.menuPage2.Feature_Title_BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.menuPage2.Feature_Title_Text_Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.menuPage2.Icon_IndexInPage = 0;
            this.menuPage2.Icon_PageNumber = 0;
            this.menuPage2.Location = new System.Drawing.Point(240, 48);
            this.menuPage2.Name = "menuPage2";
            this.menuPage2.Page_BackColor = System.Drawing.Color.White;
            this.menuPage2.Size = new System.Drawing.Size(240, 120);
            this.menuPage2.TabIndex = 10;
            this.menuPage2.PageDisplayerMouseUp += new PageDisplayer.PageDisplayerMouseUpHandler(this.menuPage2_PageDisplayerMouseUp);
            this.menuPage2.PageDisplayerMouseDown += new PageDisplayer.PageDisplayerMouseDownHandler(this.menuPage2_PageDisplayerMouseDown);
            this.menuPage2.PageDisplayerDoubleTap += new PageDisplayer.pageDisplayerDoubleTapHandler(this.menuPage2_PageDisplayerDoubleTap);
            // 
            // iconContainer1
            // 
            this.iconContainer1.Arrow_Left = ((System.Drawing.Image)(resources.GetObject("iconContainer1.Arrow_Left")));
            this.iconContainer1.Arrow_Right = ((System.Drawing.Image)(resources.GetObject("iconContainer1.Arrow_Right")));
            this.iconContainer1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.iconContainer1.CurrentPageNumber = 1;
            this.iconContainer1.IconCollection_BckGrndColor = System.Drawing.Color.White;
            this.iconContainer1.IconCollection_BckGrndImg = null;
            this.iconContainer1.IconOutline_DefaultColor = System.Drawing.Color.Silver;
            this.iconContainer1.IconOutline_HighlightColor = System.Drawing.Color.Salmon;
            this.iconContainer1.Location = new System.Drawing.Point(0, 0);
            this.iconContainer1.Name = "iconContainer1";
            this.iconContainer1.NumberOfIcons = 0;
            this.iconContainer1.Size = new System.Drawing.Size(238, 48);
            this.iconContainer1.TabIndex = 8;
            this.iconContainer1.ArrowOrIconClick += new IconCollectionControl.ArrowAndIconClickHandler(this.iconContainer1_ArrowOrIconClick_1);
            // 
            // PageCollectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.menuPage1);
            this.Controls.Add(this.menuPage2);
            this.Controls.Add(this.iconContainer1);
            this.Name = "PageCollectionControl";
            this.Size = new System.Drawing.Size(238, 164);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private IconCollectionControl iconContainer1;
        private PageDisplayer menuPage2;
        private PageDisplayer menuPage1;
    }
}
