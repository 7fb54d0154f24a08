namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    partial class AboutUI
    {
        private global::System.ComponentModel.IContainer components;
        private global::Infragistics.Win.Misc.UltraGroupBox ultraGroupBox0;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel0;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private global::Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private global::Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private global::System.Windows.Forms.BindingSource _bindingSource;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            this.OnDispose(disposing);
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new global::System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(AboutUI));
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.ultraGroupBox0 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel0 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this._bindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			((global::System.ComponentModel.ISupportInitialize)(this.ultraGroupBox0)).BeginInit();
			this.ultraGroupBox0.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox0
			// 
			appearance1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.ultraGroupBox0.Appearance = appearance1;
			this.ultraGroupBox0.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded8;
			appearance2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.ultraGroupBox0.ContentAreaAppearance = appearance2;
			this.ultraGroupBox0.Controls.Add(this.ultraLabel18);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel17);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel16);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel15);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel14);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel13);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel12);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel11);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel10);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel9);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel21);
			this.ultraGroupBox0.Controls.Add(this.ultraLabel0);
			appearance3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
			appearance3.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
			this.ultraGroupBox0.HeaderAppearance = appearance3;
			this.ultraGroupBox0.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGroupBox0.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BeginningOfTop;
			resources.ApplyResources(this.ultraGroupBox0, "ultraGroupBox0");
			this.ultraGroupBox0.Name = "ultraGroupBox0";
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellOutletVolume", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
			this.ultraLabel18.Name = "ultraLabel18";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellInletVolume", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
			this.ultraLabel17.Name = "ultraLabel17";
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellVolume", true));
			resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
			this.ultraLabel16.Name = "ultraLabel16";
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellOpticalPathLength", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
			this.ultraLabel15.Name = "ultraLabel15";
			// 
			// ultraLabel14
			// 
			appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraLabel14.Appearance = appearance4;
			this.ultraLabel14.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellFunction", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
			this.ultraLabel14.Name = "ultraLabel14";
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellID", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
			this.ultraLabel13.Name = "ultraLabel13";
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// ultraLabel12
			// 
			resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
			this.ultraLabel12.Name = "ultraLabel12";
			// 
			// ultraLabel11
			// 
			resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
			this.ultraLabel11.Name = "ultraLabel11";
			// 
			// ultraLabel10
			// 
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.Name = "ultraLabel10";
			// 
			// ultraLabel9
			// 
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.Name = "ultraLabel9";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel21
			// 
			this.ultraLabel21.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "FlowCellType", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
			this.ultraLabel21.Name = "ultraLabel21";
			// 
			// ultraLabel0
			// 
			resources.ApplyResources(this.ultraLabel0, "ultraLabel0");
			this.ultraLabel0.Name = "ultraLabel0";
			// 
			// ultraGroupBox1
			// 
			appearance5.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.ultraGroupBox1.Appearance = appearance5;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded8;
			appearance6.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.ultraGroupBox1.ContentAreaAppearance = appearance6;
			this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			appearance7.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
			appearance7.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
			this.ultraGroupBox1.HeaderAppearance = appearance7;
			this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGroupBox1.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BeginningOfTop;
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// ultraLabel8
			// 
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "D2LampOperatingTimeLimit", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this._bindingSource, "D2LampOperatingTime", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// _ultraButtonOK
			// 
			appearance8.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance8.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._ultraButtonOK.Appearance = appearance8;
			this._ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7CommandButton;
			appearance9.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance9.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._ultraButtonOK.HotTrackAppearance = appearance9;
			resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
			this._ultraButtonOK.Name = "_ultraButtonOK";
			appearance10.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance10.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._ultraButtonOK.PressedAppearance = appearance10;
			this._ultraButtonOK.ShowFocusRect = false;
			this._ultraButtonOK.ShowOutline = false;
			this._ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._ultraButtonOK.Click += new global::System.EventHandler(this._ultraButtonOK_Click);
			// 
			// _bindingSource
			// 
			this._bindingSource.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.Action.AboutUIViewModel);
			// 
			// AboutUI
			// 
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraButtonOK);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.ultraGroupBox0);
			resources.ApplyResources(this, "$this");
			this.Name = "AboutUI";
			this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.AboutUI_HelpRequested);
			((global::System.ComponentModel.ISupportInitialize)(this.ultraGroupBox0)).EndInit();
			this.ultraGroupBox0.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
