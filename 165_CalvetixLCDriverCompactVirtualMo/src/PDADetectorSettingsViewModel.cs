/*
 * Presents a configuration model's PDA detector to the summary view: its module name, its serial
 * number and whether the delete button shows. The model's DataChanged and ReadOnlyChanged events
 * are turned into property change notifications. EditSetting opens a modal edit dialog on a new
 * edit view model and announces the displayed properties again once the dialog closes. DeletePDA
 * forwards removal to the model.
 */
using System;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// PDA検出器設定表示用Viewモデル
    /// </summary>
    class PDADetectorSettingsViewModel : ViewModelBase
    {
        private IVirtualPDAConfigurationModel _model;

        private bool _readOnly;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="model"></param>
        public PDADetectorSettingsViewModel(IVirtualPDAConfigurationModel model)
        {
            _model = model;

            // With no model, no events are hooked, the text properties return empty strings and
            // DeleteButtonVisible is false.
            if (_model == null)
            {
                return;
            }

            _model.DataChanged += new EventHandler(_model_DataChanged);
            _model.ReadOnlyChanged += new EventHandler(_model_ReadOnlyChanged);
            // Cached for DeleteButtonVisible and kept current by _model_ReadOnlyChanged.
            _readOnly = _model.ReadOnly;
        }

        private void _model_ReadOnlyChanged(object sender, EventArgs e)
        {
            // ReadOnlyのフラグ更新
            _readOnly = _model.ReadOnly;
            NotifyPropertyChanged("DeleteButtonVisible");
        }

        /// <summary>
        /// 削除ボタンを表示するか否か
        /// </summary>
        public bool DeleteButtonVisible
        {
            get
            {
                // True only when editing is allowed, a model exists and its PDA settings mark the
                // PDA as used. For example, read-only true hides the button whatever Use holds.
                return !_readOnly && _model != null && _model.PDASettings.Use;
            }
        }

        // モデル側のデータ変更通知
        void _model_DataChanged(object sender, EventArgs e)
        {
            NotifyPropertyChanged("DeleteButtonVisible");
            NotifyPropertyChanged("ModelName");
            NotifyPropertyChanged("SerialNumber");
        }

        /// <summary>
        /// モジュール名
        /// </summary>
        public string ModelName
        {
            get
            {
                // The null checks decide only the empty-string fallback; the text itself comes
                // from GetModuleUIData.
                if (_model == null || _model.GetModuleInformation() == null)
                {
                    return string.Empty;
                }
                return _model.GetModuleUIData().ModelName;
            }
        }

        /// <summary>
        /// シリアルNo
        /// </summary>
        public string SerialNumber
        {
            get
            {
                if (_model == null || _model.GetModuleInformation() == null)
                {
                    return string.Empty;
                }
                return _model.GetModuleUIData().SerialNumber;
            }
        }

        /// <summary>
        /// 設定編集
        /// </summary>
        public void EditSetting()
        {
            // Models that are not supported open no dialog.
            if (!_model.Supported)
            {
                return;
            }

            var view = new PDADetectorSettingsEditView(new PDADetectorSettingsEditViewModel(_model));;

            // ShowDialog blocks until the dialog closes, so the notifications below run after any
            // commit made from it.
            view.ShowDialog();

            NotifyPropertyChanged("ModelName");
            NotifyPropertyChanged("SerialNumber");
            NotifyPropertyChanged("DeleteButtonVisible");
        }

        /// <summary>
        /// PDAの削除
        /// </summary>
        public void DeletePDA()
        {
            _model.RemovePDA();
        }
    }
}
