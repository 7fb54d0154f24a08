namespace Calvetix.GCDriver.GC2030UI.Status {
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCDriver.GCUIControl.TileStatusUI;
    using Calvetix.GCGenericUI;
    using Calvetix.GCUCDriverUI;

    /// <summary>
    ///     主GCZのモジュールのUIへの反映
    /// </summary>
    public class GCZUnifiedTileViewUpdator {
        private IStatusUIElementFactory _statusUIFactory = null;
        /// <summary>
        /// Optional receiver for the HSS extension UIs; when null the UIs are still created and
        /// wrapped in tiles, only not registered here.
        /// </summary>
        private IUnifiedStatusUIExtAdd _destination = null;
        /// <summary>
        /// Optional; without it no heater or APC tiles are built, and when present it decides which
        /// command view models those two tiles receive.
        /// </summary>
        private GC2030DirectControl.CommandIDChecker _idChecker = null;

        public GCZUnifiedTileViewUpdator(IStatusUIElementFactory statusUIFactory, IUnifiedStatusUIExtAdd destination,
                                         GC2030DirectControl.CommandIDChecker idChecker) {
            this._statusUIFactory = statusUIFactory;
            this._destination = destination;
            this._idChecker = idChecker;
        }

        /// <summary>
        /// Variant with no destination for extension UIs; everything else behaves as with the full
        /// constructor.
        /// </summary>
        public GCZUnifiedTileViewUpdator(IStatusUIElementFactory statusUIFactory, GC2030DirectControl.CommandIDChecker idChecker)
                                     : this(statusUIFactory, null, idChecker) {
        }

        /// <summary> モデルからステータスを生成して、UIをセットする、またステータスを戻す </summary>
        public UnifiedTileViewState CretateStateAndInitUI(UnifiedTileView targetUI, IViewModelStruct viewModel,
                                                          List<IDirectControlViewModel> commandViewModel,
                                                          ErrorDetailUIViewModel errorViewModel) {
            // Drops the extension UIs registered earlier so the loop below can register the
            // current set.
            if (this._destination != null) {
                this._destination.ResetExtUI();
            }
            // errorViewModel is used unconditionally, so it must not be null, and its clear-error
            // executors are emptied even when the method returns null just below.
            errorViewModel.ClearCEExecutors();

            // Only view models carrying a GCZStatusUIModelProvider are handled; for any other the
            // method returns null and targetUI is left without a new status, though the resets
            // above have already happened.
            var customDataSrc = viewModel as IViewModelStructCustomData<GCZStatusUIModelProvider>;
            if (customDataSrc == null) {
                return null;
            }

            var viewModelFinder = new ViewModelFindService();
            var provider = customDataSrc.GetCustomData();
            var viewData = provider.ProvideStatusViewData();

            // These fresh status and config instances supply the IDs used for lookups and are
            // handed to every tile; configModel is found by the config ID and may be null.
            var statusData = new GC2030Status.GCZStatusData();
            var config = new GC2030Config.GCZConfigData();
            var configModel = viewModelFinder.Find(config.GetID(), viewModel) as IViewModelStruct;

            // System Status
            var statuModelList = new List<IModuleTileView>();
            // HSS modules have no view model here; each gets a UI object from the factory, keyed
            // by an ExtStatusModuleID built from the module ID.
            if (viewData.HSSState.IsAvailable()) {
                foreach (var oneID in viewData.HSSState.GetPossibleModuleIDs()) {
                    var id = new ExtStatusModuleID(oneID);

                    var ui = this._statusUIFactory.Craete(id);
                    // A null UI is only skipped for registration; an ExternalModuleTileView
                    // wrapping it is still added to the list below.
                    if ((this._destination != null)) {
                        // OKな拡張ステータスはリストに
                        if (ui != null) {
                            this._destination.AddExtUI(id.GetDllID(), ui);
                        }
                    }
                    // UIs that can clear errors are handed to errorViewModel so its clear action
                    // reaches them.
                    var errorClear = ui as GCDriverExtension.IExtensionUIClearError;
                    if (errorClear != null) {
                        errorViewModel.AddCEExecutor(errorClear);
                    }

                    // モジュールのビューを生成して配列に格納して保存
                    var view = new ExternalModuleTileView(oneID, ui);
                    statuModelList.Add(view);

                    // ST時の画面の更新を行うようにする
                    var connectionAddable = ui as GCDriverExtension.IExtensionUIStatusControlConnection;
                    if (connectionAddable != null) {
                        foreach (var dCVM in commandViewModel.OfType<IConnectionControlViewModel>()) {
                            dCVM.AddConnectionController(connectionAddable);
                        }
                    }
                }
            }

            // システム
            var systemViewModel = viewModelFinder.Find(statusData.SystemStatus.SystemStatus.GetID(), viewModel);

            // Gas Pressure
            var liesList = new List<IModuleTileView>();
            // Each group follows the same pattern: a module whose view model is not found is
            // skipped without a tile. Addable models get the system view model appended, and the
            // tile receives only the commands whose DeviceID equals the module ID.
            if (viewData.AOCsState.IsAvailable()) {
                foreach (var oneID in viewData.AOCsState.GetPossibleModuleIDs()) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        // The line number comes from GetLineNo, so an AOC on neither line gets
                        // NotInLine.
                        var tile = new AOCTile(oneID, this.GetLineNo(viewData.LineModuleTable, oneID), configModel, statusData, config);
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => one.DeviceID == oneID));
                        liesList.Add(tile);
                    }
                }
            }

            var injsList = new List<IModuleTileView>();
            if (viewData.InjsState.IsAvailable()) {
                foreach (var oneID in viewData.InjsState.GetPossibleModuleIDs()) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        var tile = new InjTile(oneID, this.GetLineNo(viewData.LineModuleTable, oneID), configModel, statusData, config);
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => one.DeviceID == oneID));                            
                        injsList.Add(tile);
                    }
                }
            }

            var ovensList = new List<IModuleTileView>();
            if (viewData.OvenState.IsAvailable()) {
                foreach (var oneID in viewData.OvenState.GetPossibleModuleIDs()) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        // Oven tiles take no module ID, line number or config, only the shared
                        // status data.
                        var tile = new ColumnOvenTile(statusData);
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => one.DeviceID == oneID));                            
                        ovensList.Add(tile);
                    }
                }
            }

            var detsList = new List<IModuleTileView>();
            if (viewData.DetState.IsAvailable()) {
                foreach (var oneID in viewData.DetState.GetPossibleModuleIDs()) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        var tile = new DetTile(oneID, this.GetLineNo(viewData.LineModuleTable, oneID), configModel, statusData, config);
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => one.DeviceID == oneID));
                        detsList.Add(tile);
                    }
                }
            }

            var aftsList = new List<IModuleTileView>();
            if (viewData.AFTState.IsAvailable()) {
                foreach (var oneID in viewData.AFTState.GetPossibleModuleIDs()) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        var tile = new AftTile(oneID, this.GetLineNo(viewData.LineModuleTable, oneID), configModel, statusData, config);
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => one.DeviceID == oneID));
                        aftsList.Add(tile);
                    }
                }
            }

            var addHeaterList = new List<IModuleTileView>();
            // Only the first possible heater ID is used, and an empty or missing ID produces no
            // tile.
            if (viewData.HeaterState.IsAvailable() && this._idChecker != null) {
                var oneID = viewData.HeaterState.GetPossibleModuleIDs().FirstOrDefault();
                if (!string.IsNullOrEmpty(oneID)) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        var tile = new AddHeaterTile(oneID, configModel, statusData, config);
                        // Heater commands are chosen by the ID checker rather than by equality
                        // with oneID, so several device IDs can feed this one tile.
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => this._idChecker.IsHeaterID(one.DeviceID)));
                        addHeaterList.Add(tile);
                    }
                }
            }

            var apcList = new List<IModuleTileView>();
            if (viewData.APCState.IsAvailable() && this._idChecker != null) {
                // Same single-module rule as the heater, with APC commands selected by IsApcID.
                var oneID = viewData.APCState.GetPossibleModuleIDs().FirstOrDefault();
                if (!string.IsNullOrEmpty(oneID)) {
                    var model = viewModelFinder.Find(oneID, viewModel) as IViewModelStruct;
                    if (model != null) {
                        var modelAddable = model as IViewModelStructAddable;
                        if ((modelAddable != null) && (systemViewModel != null)) {
                            modelAddable.AddElement(systemViewModel);
                        }

                        var tile = new APCTile(oneID, configModel, statusData, config);
                        tile.UpdateUI(model, commandViewModel.FindAll((one) => this._idChecker.IsApcID(one.DeviceID)));
                        apcList.Add(tile);
                    }
                }
            }

            // The state wraps the line table and is set on the UI before any frame is added; the
            // same object is the return value on every path from here.
            var state = new UnifiedTileViewState(viewData.LineModuleTable);
            targetUI.SetStatus(state);

            // Frames are numbered from 1 and the counter advances once per frame added, so the
            // frame a group lands in depends on which earlier groups are available.
            var frameCount = 1;
            if (viewData.AOCsState.IsAvailable()) {
                var fs = viewData.AOCsState;
                // When both AOCs and HSS are shown they share frame 1: the frame states are merged
                // and the HSS tiles follow the AOC tiles.
                if (viewData.HSSState.IsAvailable()) {
                    fs = fs.CreateMerged(viewData.HSSState);
                    liesList.AddRange(statuModelList);
                }
                targetUI.AddToFrame(frameCount, fs, liesList);
                frameCount++;
            }

            // AOCsが見えなくて、HSSが見えていたら、HSSはsystemのフレームに入れる。
            if (viewData.HSSState.IsAvailable() && !viewData.AOCsState.IsAvailable()) {
                targetUI.AddToFrame(frameCount, viewData.HSSState, statuModelList);
                frameCount++;
            }

            if (viewData.InjsState.IsAvailable()) {
                targetUI.AddToFrame(frameCount, viewData.InjsState, injsList);
                frameCount++;
            }

            if (viewData.OvenState.IsAvailable()) {
                targetUI.AddToFrame(frameCount, viewData.OvenState, ovensList);
                frameCount++;
            }

            // From frame 4 on, the current group absorbs every later available group and the
            // method returns, so there are never more than four frames. Example: AOCs, injectors
            // and ovens take frames 1 to 3, so detectors reach frame 4 with AFT, heater and APC
            // merged in. Without injectors, detectors take frame 3 and AFT becomes frame 4 with
            // heater and APC merged in.
            if (viewData.DetState.IsAvailable()) {
                var fs = viewData.DetState;
                // The merge checks only whether each later state is available; a tile list that is
                // empty still gets its state merged into the frame.
                if (4 <= frameCount) {
                    if (viewData.AFTState.IsAvailable()) {
                        fs = fs.CreateMerged(viewData.AFTState);
                        detsList.AddRange(aftsList);
                    }

                    if (viewData.HeaterState.IsAvailable()) {
                        fs = fs.CreateMerged(viewData.HeaterState);
                        detsList.AddRange(addHeaterList);
                    }

                    if (viewData.APCState.IsAvailable()) {
                        fs = fs.CreateMerged(viewData.APCState);
                        detsList.AddRange(apcList);
                    }
                }
                targetUI.AddToFrame(frameCount, fs, detsList);
                // This return ends layout once the fourth frame is filled, so the AFT, heater and
                // APC blocks below never add frames of their own.
                if (4 <= frameCount) {
                    return state;
                }

                frameCount++;
            }

            // Reached with frame 4 only when detectors took frame 3; heater and APC are then
            // folded into this frame.
            if (viewData.AFTState.IsAvailable()) {
                var fs = viewData.AFTState;                    
                if (4 <= frameCount) {
                    if (viewData.HeaterState.IsAvailable()) {
                        fs = fs.CreateMerged(viewData.HeaterState);
                        aftsList.AddRange(addHeaterList);
                    }

                    if (viewData.APCState.IsAvailable()) {
                        fs = fs.CreateMerged(viewData.APCState);
                        aftsList.AddRange(apcList);
                    }
                }
                targetUI.AddToFrame(frameCount, fs, aftsList);
                if (4 <= frameCount) {
                    return state;
                }

                frameCount++;
            }

            // The heater gets frame 4 only when exactly two frames came before it, and then APC is
            // merged into it.
            if (viewData.HeaterState.IsAvailable()) {
                var fs = viewData.HeaterState;
                if (4 <= frameCount) {
                    if (viewData.APCState.IsAvailable()) {
                        fs = fs.CreateMerged(viewData.APCState);
                        addHeaterList.AddRange(apcList);
                    }
                }

                targetUI.AddToFrame(frameCount, fs, addHeaterList);
                if (4 <= frameCount) {
                    return state;
                }

                frameCount++;
            }

            // APC gets its own frame only if no earlier frame 4 absorbed it; the counter is no
            // longer needed after this.
            if (viewData.APCState.IsAvailable()) {
                var fs = viewData.APCState;
                targetUI.AddToFrame(frameCount, fs, apcList);
            }

            return state;
        }

        private GC2030Definitions.ELineNo GetLineNo(LineModuleTable lineTable, string moduleId) {
            var lineNo = ELineNo.NotInLine;
            if (lineTable.IsContained(LineModuleTable.Line.No1, moduleId)) {
                lineNo = ELineNo.Line1;
            }
            else if (lineTable.IsContained(LineModuleTable.Line.No2, moduleId)) {
                lineNo = ELineNo.Line2;
            }

            return lineNo;
        }
    }
}
