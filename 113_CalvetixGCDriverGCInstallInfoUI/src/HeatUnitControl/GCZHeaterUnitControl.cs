/*
 * Shows a vertical stack of heater property editors, one per entry in the heater unit data, and
 * reports whether any of them holds an invalid value. Both SetControlData and the Load event call
 * InitializeControl, which builds rows only when data is present and the table is still empty.
 * Whichever of the two comes second therefore does the building, and later calls add nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GCInstallInfoUI;

namespace Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl
{
    /// <summary>
    /// ヒーターコントロール制御用
    /// </summary>
    class GCZHeaterUnitControl : UserControl, IGCInstallInfoControl
    {
        /// <summary>格納データ</summary>
        GCZHeaterUnitControlData _controlData;
        /// <summary><see cref="GCZHeaterPropertyControl"/>保持用</summary>
        List<GCZHeaterPropertyControl> _listPropertyControls = new List<GCZHeaterPropertyControl>();

        #region フォーム デザイナによって生成されたコード

        // <summary> 
        // 必要なデザイナ変数です。
        // </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(402, 55);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // GCZHeaterUnitControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GCZHeaterUnitControl";
            this.Size = new System.Drawing.Size(408, 61);
            this.Load += new System.EventHandler(this.GCZHeaterUnitControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        public GCZHeaterUnitControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void GCZHeaterUnitControl_Load(object sender, EventArgs e)
        {
            InitializeControl();
        }

        /// <summary>
        /// InitializeControl 
        /// </summary>
        private void InitializeControl()
        {
            // Load may fire before any data is set; in that case nothing is built here, and the
            // later SetControlData call builds the rows.
            if (_controlData == null)
            {
                return;
            }
            // 既にコントロールを生成済みの場合は処理しない
            if (this.tableLayoutPanel1.Controls.Count > 0)
            {
                return;
            }

            foreach (var data in this._controlData.HeaterPropertyControlDataList)
            {
                GCZHeaterPropertyControl ctrl = new GCZHeaterPropertyControl();
                // Each editor is recorded for HasError, given its entry, then added to the
                // single-column table, which places it in the next row in list order.
                _listPropertyControls.Add( ctrl );
                ctrl.SetControlData(data);
                this.tableLayoutPanel1.Controls.Add(ctrl);
            }

            // Sets every row style in the table to AutoSize, so a row takes its editor's height
            // and the control, which grows and shrinks, fits the content.
            foreach (RowStyle rowStyle in this.tableLayoutPanel1.RowStyles)
            {
                rowStyle.SizeType = SizeType.AutoSize;
            }
        }

        /// <summary>
        /// OnValidating 
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        /// <summary>
        /// コントロールが保持する値が正しいかどうか
        /// </summary>
        public bool HasError
        {
            get 
            {
                // True when at least one child editor reports an error; with no editors built,
                // such as before any data is set, the result is false.
                var error = from ctrl in _listPropertyControls where (ctrl.HasError == true) select ctrl;
                if (error.Any() == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// SetControlData 
        /// </summary>
        /// <param name="controlData">IGCInstallInfoControlData</param>
        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            // The as cast yields null for any other data type, and InitializeControl then builds
            // nothing; once rows exist, later calls here do not rebuild them.
            this._controlData = controlData as GCZHeaterUnitControlData;
            InitializeControl();
        }

    }
}
