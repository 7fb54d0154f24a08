/*
 * A method-editing control that shows view-model values in child controls bound by ID, tracks
 * their validation errors and decides which group boxes open or close. The constructor builds the
 * controls, then applies resource texts and then custom styling. UpdateUI stores the view model,
 * shows or hides each bound control by whether the model holds an item with its ID, and fills in
 * the header, overlap and line labels. _setError gathers value-change errors into _errorList in
 * tab order and shows the first one in the footer. While that list is non-empty,
 * _expandedStateChanging stops an open group from collapsing. NotifyMethodXMLSet needs UpdateUI to
 * have stored a model first, and opens any group holding a control whose model item is in error.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCGenericUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
    /// <summary> 
    /// Method IO用コンテンツクラス
    /// </summary>
    public partial class HS10MethodUIContents : UserControl, IRootDataUIMethod    
    {
        private void SetupUIResource()
        {
            _labelHeader.Text = HS10UIResource.HS10;

            _actionSettings.Text = HS10UIResource.ActionSettings;
            // Starts collapsed; UseCustomStyle then gives the collapsed and expanded headers their
            // own images.
            _actionSettings.Expanded = false;

            _labelOverlapMessage.Text = HS10UIResource.OverlapMessage;
        }

        /// <summary>
        /// UIスタイル適用
        /// </summary>
        private void UseCustomStyle()
        {
            UIControlGetter getter = new UIControlGetter();
            List<IIDDataUIDesigner> allControls = getter.GetAllIIDDataUIControls(this);

            // CustomExpandableGroupBox
            foreach (IIDDataUIDesigner ctrl in allControls) {
                // Only the custom group boxes among the ID-bearing controls get the custom style;
                // other controls are left as they are.
                CustomExpandableGroupBox cg = ctrl as CustomExpandableGroupBox;
                if(cg != null) {
                    cg.UseCustomStyle();
                 }
            }

            // Action settings
            _actionSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            // The images are looked up by the key names set on the image list in
            // InitializeComponent, so renaming a key there breaks this lookup.
            _actionSettings.HeaderCollapsedAppearance.Image = _imageList.Images["Expand_Down"];
            _actionSettings.HeaderExpandedAppearance.Image = _imageList.Images["Expand_Left"];
        }

        #region IRootDataUIMethod implements

        public void UpdateUI(IViewModelStruct viewModel)
        {
            this._viewModel = viewModel;
     
            // Any item at all counts as the device being in use; an empty model switches the
            // header to the not-using text.
            bool isUsingInject = 0 < this._viewModel.Count();
            _labelHeader.Text = isUsingInject ? HS10UIResource.HS10 : HS10UIResource.HS10NotUsing;

            UIControlGetter getter = new UIControlGetter();
            List<IIDDataUIDesigner> allUIControls = getter.GetAllIIDDataUIControls(this);

            ViewModelFindService find = new ViewModelFindService();
            IViewModel firstItem = find.Find(HS10MethodData.BATCHDATA_ID, this._viewModel);
            
            // The action settings group is shown only when the model holds the batch data item.
            _actionSettings.Visible = firstItem != null;

            // ユーザーによるオーバーラップON/OFF設定
            _labelOverlapMessage.Visible = false;
            HS10OptionalSettings optionalSettings = new HS10OptionalSettings();
            if (optionalSettings.ShowNoticeOnEnableOverlap) {
                if (isUsingInject) {
                    // The notice shows only when the option is on, the device is in use and the
                    // batch data item is absent.
                    _labelOverlapMessage.Visible = firstItem == null;
                }
            }
            _labelOverlap.Visible = isUsingInject;
            IViewModelBool inject = find.Find(HS10ConfigData.ENABLE_OVERLAP_INJECTION, this._viewModel) as IViewModelBool;
            if (inject != null) {
                // The overlap text follows the batch data item, not the bool's own value: with
                // display name "X" and true text "On", a missing batch item gives "(X: On)".
                if (firstItem == null) {
                    _labelOverlap.Text = "(" + inject.DisplayName + ": " + inject.TrueDisplayValue + ")";
                } else {
                    _labelOverlap.Text = "(" + inject.DisplayName + ": " + inject.FalseDisplayValue + ")";
                }
            }

            // Controls with no matching item are hidden and skip UpdateViewModel, so they keep
            // whatever values they held before.
            foreach (IIDDataUIDesigner ctrl in allUIControls) {
                IViewModel vf = find.Find(ctrl.ID, this._viewModel);
                Control ctrl2 = ctrl as Control;
                if (ctrl2 != null) {
                    ctrl2.Visible = vf != null;
                }
                if (vf != null) {
                    ctrl.UpdateViewModel(vf);
                }
            }

            IViewModelInt lineNo = find.Find(HS10ConfigData.ID_LINE_NO, this._viewModel) as IViewModelInt;
            if (lineNo != null) {
                _labelSubHeader.Text = HS10UIResource.Line + lineNo.Value.ToString();
            }
            _labelSubHeader.Visible = lineNo != null;
        }

        #endregion IRootDataUIMethod implements

        private void _setError(object sender, OnUIValueChangedEventArgs e)
        {
            Int32 index = 0;
            ErrorInfomation info = new ErrorInfomation();
            info.ErrorText = e.ErrorText;
            info.TabOrder = e.TabOrder;
            info.ID = e.ID;

            if (!String.IsNullOrEmpty(e.ErrorText)) {
                // エラーがある場合は、ErrorListを更新する
                index = _errorList.FindIndex(one => one.ID == e.ID);
                if (index < 0) {
                    // A new ID goes before the first entry with a higher tab order: entries with
                    // tab orders 2 and 5 plus a new 3 put the 3 at index 1.
                    index = _errorList.FindIndex(one => one.TabOrder > e.TabOrder);
                    if(index < 0) {
                        _errorList.Add(info);
                    } else {
                        _errorList.Insert(index, info);
                    }
                  } else {
                    _errorList[index] = info;
                }
            } else {
                // エラーがない場合は、ErrorListから外す
                index = _errorList.FindIndex(one => one.ID == e.ID);
                // FindIndex gives -1 for an unknown ID, so clearing an error that was never
                // recorded changes nothing.
                if (0 <= index && index < _errorList.Count) {
                    _errorList.RemoveAt(index);
                }
            }

            String error = "";
            if (_errorList.Count == 0) {
                error = String.Empty;
            } else {
                // Only the lowest-tab-order error is shown; line breaks become spaces so it fits
                // the one-line label.
                error = _errorList[0].ErrorText.Replace(Environment.NewLine, " ");
            }
            _errorProvider.SetError(_labelError, error);
            _labelError.Text = error;
        }

        #region エラーがある間は、開いているグループボックスを閉じないよう制御する

        private void _expandedStateChanging(object sender, CancelEventArgs e)
        {
            var group = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;
            // Only an expanded group is stopped, so collapsing is blocked while any error remains,
            // but opening a collapsed group is still allowed.
            if (0 < _errorList.Count && group != null && group.Expanded) {
                e.Cancel = true;
            }
        }

        #endregion エラーがある間は、開いているグループボックスを閉じないよう制御する

        /// <summary>
        /// ClassレベルでのGCSetDataSetをViewModelに反映したとき呼ぶ
        /// </summary>
        public void NotifyMethodXMLSet()
        {
            // ViewModelから最新情報を取得するため、nullではここでは評価不可
            if (this._viewModel == null) {
                // With no stored model there are no error states to read.
                return;
            }

            UIControlGetter getter = new UIControlGetter();
            ViewModelFindService find = new ViewModelFindService();

            // アクション設定内の子グループボックスにエラーがある場合は、展開表示にする。
            List<Infragistics.Win.Misc.UltraExpandableGroupBox> childGroupBoxList = getter.FindAllControls<Infragistics.Win.Misc.UltraExpandableGroupBox>(_actionSettings.Controls);
            foreach (Infragistics.Win.Misc.UltraExpandableGroupBox childGroup in childGroupBoxList) {
                // A child group that is already open inside an open action settings box needs
                // nothing and is skipped.
                if (!_actionSettings.Expanded || !childGroup.Expanded) {
                    // グループボックスに関係する全てのUIを取得し、その中に１つでもエラーがあればグループボックスを開く
                    List<IIDDataUIDesigner> methodValueList = getter.GetAllIIDDataUIControls(childGroup);
                    foreach (IIDDataUIDesigner value in methodValueList) {
                        IViewModelWritable vw = find.Find(value.ID, this._viewModel) as IViewModelWritable;
                        // Error state comes from the model's InErrorState, not from _errorList;
                        // the first control found in error opens the outer box and this child
                        // group, then the search for this group stops.
                        if (vw != null && vw.InErrorState) {
                            if (!_actionSettings.Expanded) {
                                this._actionSettings.Expanded = true;
                            }
                            if (childGroup.Expanded) {
                                break;
                            } else {
                                childGroup.Expanded = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
