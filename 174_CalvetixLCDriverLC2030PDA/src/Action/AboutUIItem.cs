/*
 * The instrument information screen, built from a UI item and its control. AboutUIItem keeps the
 * configuration and the most recently received device status, re-parses the status on each
 * SetDeviceStatus and reports it through NotifyChanged and StatusDataChanged. CreateControl builds
 * one AboutUI over an AboutUIViewModel that wraps the item. AboutUI lays out a caption and bound
 * value row for each property, leaving out rows the model does not support, and disposes the view
 * model together with itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.PDA.Properties;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.PDA.Action
{
    /// <summary>
    /// 「このドライバについて」画面のUIアイテム。画面 (AboutUI) は AboutUIViewModel を通して
    /// 構成データと最後に受けた装置状態を表示する。
    /// </summary>
    public class AboutUIItem : UCGenericItem, IUCGenericItemUI, IUCGenericItemStatus, IAboutUIModel<ConfigData, StatusData>
    {
        /// <summary>
        /// The fixed identifier passed to the base item.
        /// </summary>
        private static readonly string ACTION_ID = "AboutUI";

        private AboutUI _aboutUI;
        private CloseEventHandler _close;
        private ConfigData _configData;
        private StatusData _statusData;
        private bool _isInternalUse;

        /// <param name="configData">定数データ</param>
        /// <param name="isInternalUse">内部メニューから呼ばれたか (閉じるボタンを出さない)</param>
        public AboutUIItem(ConfigData configData, bool isInternalUse)
            : base(ACTION_ID, Properties.Resources.Action_Name_About,
                  Properties.Resources.ResourceManager.GetString("Action_Name_About", System.Globalization.CultureInfo.InvariantCulture),
                  Properties.Resources.Action_Desc_About, false)
        {
            _configData = configData;
            _isInternalUse = isInternalUse;
        }

        public ConfigData ConfigData
        {
            get { return _configData; }
        }

        public StatusData StatusData
        {
            get { return _statusData; }
        }

        public event EventHandler StatusDataChanged;

        /// <summary>
        /// The handlers are kept in _close so that RequestClose can raise them.
        /// </summary>
        public event CloseEventHandler Close
        {
            add { _close += value; }
            remove { _close -= value; }
        }

        public string Caption
        {
            get { return Properties.Resources.Caption_AboutUI; }
        }

        public EUIMode Mode
        {
            get { return EUIMode.Modal; }
        }

        /// <summary>バージョン画面はいつでも閉じられる</summary>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// 画面は1つだけ持つ。作り直す前に前の画面 (とビューモデル) を破棄する。
        /// </summary>
        public IUCIFBase CreateControl()
        {
            if (_aboutUI != null)
            {
                // Disposing the old screen disposes its view model too, through AboutUI.Dispose,
                // so only one of each stays alive.
                _aboutUI.Dispose();
            }
            _aboutUI = new AboutUI(new AboutUIViewModel(this), _isInternalUse);
            return _aboutUI;
        }

        public void RequestClose()
        {
            // Closing does nothing when no handler is attached.
            if (_close != null)
            {
                _close();
            }
        }

        /// <summary>装置状態を受けていない間は無効</summary>
        protected override bool OnValidate()
        {
            return _statusData != null;
        }

        /// <summary>
        /// 装置状態を更新してから通知する。ルート要素が違えば例外で、前の状態のまま。
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // The string is read as XML; a root element the serializer does not accept throws
            // before _statusData is touched.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!StatusData.Serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }
            // Listeners are told only after the new status is stored, so they see the new values
            // when they read StatusData.
            _statusData = StatusData.Serializer.Deserialize(reader) as StatusData;

            NotifyChanged();
            if (StatusDataChanged != null)
            {
                StatusDataChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 「このドライバについて」画面。フローセル情報はセル情報を持つモデル、W ランプの行は W ランプを持つモデルだけ表示する。
    /// </summary>
    internal class AboutUI : UserControl, IUCIFBase
    {
        private AboutUIViewModel _viewModel;
        private BindingSource _bindingSource = new BindingSource();

        public AboutUI(AboutUIViewModel viewModel, bool isInternal)
        {
            _viewModel = viewModel;
            _bindingSource.DataSource = viewModel;

            // Two columns of caption and value; AddRow uses RowCount as the next free row.
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true };
            AddRow(table, "Flow cell", "FlowCellType", viewModel.HasCellInformation);
            AddRow(table, "Flow cell ID", "FlowCellID", viewModel.HasCellInformation);
            AddRow(table, "Cell function", "FlowCellFunction", viewModel.HasCellInformation);
            AddRow(table, "Optical path length", "FlowCellOpticalPathLength", viewModel.HasCellInformation);
            AddRow(table, "Cell volume", "FlowCellVolume", viewModel.HasCellInformation);
            AddRow(table, "Inlet volume", "FlowCellInletVolume", viewModel.HasCellInformation);
            AddRow(table, "Outlet volume", "FlowCellOutletVolume", viewModel.HasCellInformation);
            AddRow(table, "D2 lamp operating time", "D2LampOperatingTime", true);
            AddRow(table, "D2 lamp change interval", "D2LampOperatingTimeLimit", true);
            AddRow(table, "W lamp operating time", "WLampOperatingTime", viewModel.HasWLamp);
            AddRow(table, "W lamp change interval", "WLampOperatingTimeLimit", viewModel.HasWLamp);
            if (!isInternal)
            {
                Button ok = new Button { Text = "OK", Anchor = AnchorStyles.Right };
                // OK only asks the view model to close; internal use shows no OK button.
                ok.Click += (sender, e) => _viewModel.Close();
                // The button goes in the value column of the row after the last data row; RowCount
                // is not raised, so nothing is placed after it.
                table.Controls.Add(ok, 1, table.RowCount);
            }
            this.Controls.Add(table);
            this.Size = new Size(360, 280);
            // F1 opens the instrument information help topic.
            this.HelpRequested += (sender, e) => Calvetix.LCDriver.CBM20A.CommonUI.UIHelpProcedure.ShowHelp(this, Calvetix.LCDriver.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.UC_Instrument_Info);
        }

        private void AddRow(TableLayoutPanel table, string caption, string property, bool visible)
        {
            if (!visible)
            {
                return;
            }
            Label value = new Label { AutoSize = true };
            // The value label binds its Text to the named view model property with formatting on,
            // so the property name has to match exactly.
            value.DataBindings.Add("Text", _bindingSource, property, true);
            // Both labels go into the current row, and RowCount grows only afterwards; hidden rows
            // were skipped earlier and leave no gap.
            table.Controls.Add(new Label { Text = caption, AutoSize = true }, 0, table.RowCount);
            table.Controls.Add(value, 1, table.RowCount);
            table.RowCount++;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _viewModel != null)
            {
                // The field is cleared after disposing, so a second Dispose call does not dispose
                // the view model again.
                _viewModel.Dispose();
                _viewModel = null;
            }
            base.Dispose(disposing);
        }
    }
}
