/*
 * Shows one bottle picture whose image and tooltip follow a fill percentage. The bottle size and
 * type pick one of eight image lists, and the percent picks one of five images in that list. Every
 * setter ends in OnBottleTypeChanged or OnRemainingPercentChanged. The first chooses the list and
 * then calls the second, which sets the picture and the "N %" tooltip. InitializeComponent must
 * run before the constructor's first refresh, because it creates the lists and the picture box.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolTip;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    public class MobilePhaseBottleControl : UserControl
    {
        public enum EnumBottleSize
        {
            Normal,
            Small,
        }

        public enum EnumBottleType
        {
            A,
            B,
            C,
            D,
        }

        /// <summary>
        /// Both enums default to their first member, so a new control starts as Normal and A, which
        /// selects imageListPictureBoxImageBL.
        /// </summary>
        private EnumBottleSize _bottleSize;
        private EnumBottleType _bottleType;
        private int _remainingPercent;
        /// <summary>
        /// Stays null until the constructor's first OnBottleTypeChanged call, and
        /// OnRemainingPercentChanged dereferences it without a check.
        /// </summary>
        private ImageList _imageListPictureBoxImage = null;


        public EnumBottleSize BottleSize
        {
            get { return _bottleSize; }
            set
            {
                // The setters skip all work for an unchanged value, so assigning the same value
                // again does not redraw.
                if (_bottleSize != value)
                {
                    _bottleSize = value;
                    // A size change goes through the same path as a type change, because both
                    // decide which image list is used.
                    OnBottleTypeChanged();
                }
            }
        }

        public EnumBottleType BottleType
        {
            get { return _bottleType; }
            set
            {
                if (_bottleType != value)
                {
                    _bottleType = value;
                    OnBottleTypeChanged();
                }
            }
        }

        /// <summary>
        /// There is no range check here; ListIndex limits the image, while the tooltip shows the
        /// raw number, so 150 shows image 4 with "150 %".
        /// </summary>
        public int RemainingPercent
        {
            get { return _remainingPercent; }
            set
            {
                if (_remainingPercent != value)
                {
                    _remainingPercent = value;
                    OnRemainingPercentChanged();
                }
            }
        }

        public MobilePhaseBottleControl()
        {
            InitializeComponent();

            OnBottleTypeChanged();
        }


        private void OnBottleTypeChanged()
        {
            if (_bottleSize == EnumBottleSize.Normal)
            {
                switch (_bottleType)
                {
                    case EnumBottleType.A: _imageListPictureBoxImage = imageListPictureBoxImageBL; break;
                    case EnumBottleType.B: _imageListPictureBoxImage = imageListPictureBoxImageGL; break;
                    case EnumBottleType.C: _imageListPictureBoxImage = imageListPictureBoxImagePL; break;
                    case EnumBottleType.D: _imageListPictureBoxImage = imageListPictureBoxImageRL; break;
                }
            }
            else
            {
                switch (_bottleType)
                {
                    case EnumBottleType.A: _imageListPictureBoxImage = imageListPictureBoxImageBS; break;
                    case EnumBottleType.B: _imageListPictureBoxImage = imageListPictureBoxImageGS; break;
                    case EnumBottleType.C: _imageListPictureBoxImage = imageListPictureBoxImagePS; break;
                    case EnumBottleType.D: _imageListPictureBoxImage = imageListPictureBoxImageRS; break;
                }
            }

            // This refresh is needed so the picture switches to the new list at once, even when
            // the percent has not changed.
            OnRemainingPercentChanged();
        }


        /// <summary>
        /// For a percent of 60, this sets image index 3 of the chosen list and a tooltip reading
        /// "60 %".
        /// </summary>
        private void OnRemainingPercentChanged()
        {
            ultraPictureBox.Image = _imageListPictureBoxImage.Images[ListIndex];

            // 表示文字列取得
            string strView = _remainingPercent.ToString() + " %";

            UltraToolTipInfo UltraToolTipInfo = new UltraToolTipInfo(strView, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            ultraToolTipManager.SetUltraToolTip(ultraPictureBox, UltraToolTipInfo);
        }

        /// <summary>
        /// Uses steps of 25 with exclusive lower bounds: 76 and up gives 4, 51–75 gives 3, 26–50
        /// gives 2, 1–25 gives 1, and 0 or below gives 0. Each list registers keys at indices 0 to
        /// 4 to match.
        /// </summary>
        private int ListIndex
        {
            get
            {
                if (_remainingPercent > 75) return 4;
                if (_remainingPercent > 50) return 3;
                if (_remainingPercent > 25) return 2;
                if (_remainingPercent > 0) return 1;
                return 0;
            }
        }


        /// <summary>
        /// The image lists and the tooltip manager were created inside components, so disposing it
        /// releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region コンポーネント デザイナで生成されたコード

        private IContainer components;
        private System.Windows.Forms.ImageList imageListPictureBoxImageBL;
        private System.Windows.Forms.ImageList imageListPictureBoxImageBS;
        private System.Windows.Forms.ImageList imageListPictureBoxImageGL;
        private System.Windows.Forms.ImageList imageListPictureBoxImageGS;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.ImageList imageListPictureBoxImagePL;
        private System.Windows.Forms.ImageList imageListPictureBoxImagePS;
        private System.Windows.Forms.ImageList imageListPictureBoxImageRL;
        private System.Windows.Forms.ImageList imageListPictureBoxImageRS;

        /// <summary>
        /// The tooltip starts as "0 %" to match the initial percent, until the constructor's
        /// refresh replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobilePhaseBottleControl));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("0 %", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.imageListPictureBoxImageBL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageBS = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageGL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageGS = new System.Windows.Forms.ImageList(this.components);
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.imageListPictureBoxImagePL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImagePS = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageRL = new System.Windows.Forms.ImageList(this.components);
            this.imageListPictureBoxImageRS = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListPictureBoxImageBL
            // 
            this.imageListPictureBoxImageBL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageBL.ImageStream")));
            this.imageListPictureBoxImageBL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageBL.Images.SetKeyName(0, "P_MB0L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(1, "P_MB25L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(2, "P_MB50L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(3, "P_MB75L.png");
            this.imageListPictureBoxImageBL.Images.SetKeyName(4, "P_MB100L.png");
            // 
            // imageListPictureBoxImageBS
            // 
            this.imageListPictureBoxImageBS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageBS.ImageStream")));
            this.imageListPictureBoxImageBS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageBS.Images.SetKeyName(0, "P_MB0S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(1, "P_MB25S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(2, "P_MB50S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(3, "P_MB75S.png");
            this.imageListPictureBoxImageBS.Images.SetKeyName(4, "P_MB100S.png");
            // 
            // imageListPictureBoxImageGL
            // 
            this.imageListPictureBoxImageGL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageGL.ImageStream")));
            this.imageListPictureBoxImageGL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageGL.Images.SetKeyName(0, "P_MG0L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(1, "P_MG25L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(2, "P_MG50L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(3, "P_MG75L.png");
            this.imageListPictureBoxImageGL.Images.SetKeyName(4, "P_MG100L.png");
            // 
            // imageListPictureBoxImageGS
            // 
            this.imageListPictureBoxImageGS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageGS.ImageStream")));
            this.imageListPictureBoxImageGS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageGS.Images.SetKeyName(0, "P_MG0S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(1, "P_MG25S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(2, "P_MG50S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(3, "P_MG75S.png");
            this.imageListPictureBoxImageGS.Images.SetKeyName(4, "P_MG100S.png");
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.AutoSize = true;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ultraPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(14, 25);
            this.ultraPictureBox.TabIndex = 0;
            ultraToolTipInfo3.ToolTipText = "0 %";
            this.ultraToolTipManager.SetUltraToolTip(this.ultraPictureBox, ultraToolTipInfo3);
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // imageListPictureBoxImagePL
            // 
            this.imageListPictureBoxImagePL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImagePL.ImageStream")));
            this.imageListPictureBoxImagePL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImagePL.Images.SetKeyName(0, "P_MP0L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(1, "P_MP25L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(2, "P_MP50L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(3, "P_MP75L.png");
            this.imageListPictureBoxImagePL.Images.SetKeyName(4, "P_MP100L.png");
            // 
            // imageListPictureBoxImagePS
            // 
            this.imageListPictureBoxImagePS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImagePS.ImageStream")));
            this.imageListPictureBoxImagePS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImagePS.Images.SetKeyName(0, "P_MP0S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(1, "P_MP25S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(2, "P_MP50S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(3, "P_MP75S.png");
            this.imageListPictureBoxImagePS.Images.SetKeyName(4, "P_MP100S.png");
            // 
            // imageListPictureBoxImageRL
            // 
            this.imageListPictureBoxImageRL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageRL.ImageStream")));
            this.imageListPictureBoxImageRL.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageRL.Images.SetKeyName(0, "P_MR0L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(1, "P_MR25L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(2, "P_MR50L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(3, "P_MR75L.png");
            this.imageListPictureBoxImageRL.Images.SetKeyName(4, "P_MR100L.png");
            // 
            // imageListPictureBoxImageRS
            // 
            this.imageListPictureBoxImageRS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPictureBoxImageRS.ImageStream")));
            this.imageListPictureBoxImageRS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImageRS.Images.SetKeyName(0, "P_MR0S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(1, "P_MR25S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(2, "P_MR50S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(3, "P_MR75S.png");
            this.imageListPictureBoxImageRS.Images.SetKeyName(4, "P_MR100S.png");
            // 
            // MobilePhaseBottleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPictureBox);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MobilePhaseBottleControl";
            this.Size = new System.Drawing.Size(14, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
