namespace Calvetix.BELRARO.CBM20A.Pump
{
   partial class L_ConcControl_BGE
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
         this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
         this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
         this.ultraLabelPercentB = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabelPercentA = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraPanelInner.ClientArea.SuspendLayout();
         this.ultraPanelInner.SuspendLayout();
         this.SuspendLayout();
         // 
         // ultraLabelOuter
         // 
         appearance1.BackColor = System.Drawing.Color.White;
         appearance1.BorderColor = System.Drawing.Color.White;
         this.ultraLabelOuter.Appearance = appearance1;
         this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
         this.ultraLabelOuter.Location = new System.Drawing.Point( 0, 0 );
         this.ultraLabelOuter.Name = "ultraLabelOuter";
         this.ultraLabelOuter.Size = new System.Drawing.Size( 141, 40 );
         this.ultraLabelOuter.TabIndex = 0;
         // 
         // ultraPanelInner
         // 
         appearance22.BackColor = System.Drawing.Color.White;
         this.ultraPanelInner.Appearance = appearance22;
         // 
         // ultraPanelInner.ClientArea
         // 
         this.ultraPanelInner.ClientArea.Controls.Add( this.ultraLabelPercentB );
         this.ultraPanelInner.ClientArea.Controls.Add( this.ultraLabelPercentA );
         this.ultraPanelInner.ClientArea.Controls.Add( this.ultraLabel2 );
         this.ultraPanelInner.ClientArea.Controls.Add( this.ultraLabel1 );
         this.ultraPanelInner.ClientArea.Click += OnChildClick;
         this.ultraPanelInner.Font = new System.Drawing.Font( "Segoe UI", 10.5F );
         this.ultraPanelInner.Location = new System.Drawing.Point( 1, 1 );
         this.ultraPanelInner.Name = "ultraPanelInner";
         this.ultraPanelInner.Size = new System.Drawing.Size( 139, 38 );
         this.ultraPanelInner.TabIndex = 1;
         // 
         // ultraLabelPercentB
         // 
         this.ultraLabelPercentB.Font = new System.Drawing.Font( "Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.ultraLabelPercentB.Location = new System.Drawing.Point( 85, 3 );
         this.ultraLabelPercentB.Name = "ultraLabelPercentB";
         this.ultraLabelPercentB.Size = new System.Drawing.Size( 61, 31 );
         this.ultraLabelPercentB.TabIndex = 3;
         this.ultraLabelPercentB.Text = "100.0";
         this.ultraLabelPercentB.Click += OnChildClick;
         // 
         // ultraLabelPercentA
         // 
         this.ultraLabelPercentA.Font = new System.Drawing.Font( "Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.ultraLabelPercentA.Location = new System.Drawing.Point( 15, 3 );
         this.ultraLabelPercentA.Name = "ultraLabelPercentA";
         this.ultraLabelPercentA.Size = new System.Drawing.Size( 61, 31 );
         this.ultraLabelPercentA.TabIndex = 2;
         this.ultraLabelPercentA.Text = "100.0";
         this.ultraLabelPercentA.Click += OnChildClick;
         // 
         // ultraLabel2
         // 
         appearance69.ForeColor = System.Drawing.Color.Black;
         this.ultraLabel2.Appearance = appearance69;
         this.ultraLabel2.Font = new System.Drawing.Font( "Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.ultraLabel2.Location = new System.Drawing.Point( 73, 9 );
         this.ultraLabel2.Name = "ultraLabel2";
         this.ultraLabel2.Size = new System.Drawing.Size( 18, 22 );
         this.ultraLabel2.TabIndex = 1;
         this.ultraLabel2.Text = "B";
         this.ultraLabel2.Click += OnChildClick;
         // 
         // ultraLabel1
         // 
         appearance70.ForeColor = System.Drawing.Color.Black;
         this.ultraLabel1.Appearance = appearance70;
         this.ultraLabel1.Font = new System.Drawing.Font( "Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.ultraLabel1.Location = new System.Drawing.Point( 3, 9 );
         this.ultraLabel1.Name = "ultraLabel1";
         this.ultraLabel1.Size = new System.Drawing.Size( 18, 22 );
         this.ultraLabel1.TabIndex = 0;
         this.ultraLabel1.Text = "A";
         this.ultraLabel1.Click += OnChildClick;
         // 
         // L_ConcControl_BGE
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add( this.ultraPanelInner );
         this.Controls.Add( this.ultraLabelOuter );
         this.Font = new System.Drawing.Font( "Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 13 ) ) ) ), ( (int)( ( (byte)( 103 ) ) ) ), ( (int)( ( (byte)( 172 ) ) ) ) );
         this.Name = "L_ConcControl_BGE";
         this.Size = new System.Drawing.Size( 141, 40 );
         this.ultraPanelInner.ClientArea.ResumeLayout( false );
         this.ultraPanelInner.ResumeLayout( false );
         this.ResumeLayout( false );

      }

      #endregion

      private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
      private Infragistics.Win.Misc.UltraPanel ultraPanelInner;
      private Infragistics.Win.Misc.UltraLabel ultraLabelPercentB;
      private Infragistics.Win.Misc.UltraLabel ultraLabelPercentA;
      private Infragistics.Win.Misc.UltraLabel ultraLabel2;
      private Infragistics.Win.Misc.UltraLabel ultraLabel1;
   }
}
