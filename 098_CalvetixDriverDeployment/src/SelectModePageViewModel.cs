/*
 * Decides whether the add and remove actions on the mode selection page are available by scanning
 * the package list in the inherited _viewModel field. Both flags are recomputed on every read, so
 * a binding sees new values only when it rereads them.
 */
using Calvetix.DriverDeployment.Interfaces;
using System.ComponentModel;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// SelectModePage の ViewModel に実装します。
    /// </summary>
    public class SelectModePageViewModel : DefaultPageViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 後続のページへ進むための有効状態を取得します。
        /// </summary>
        public bool EnableAdd 
        { 
            // True when at least one package still needs installing or updating; the empty setter
            // ignores any assigned value.
            get { return ExistInstallPackage(); }
            set { }
        }
        /// <summary>
        /// 後続のページへ進むための有効状態を取得します。
        /// </summary>
        public bool EnableRemove 
        { 
            get { return ExistRemovePackage(); }
            set { }
        }

        /// <summary>
        /// プロパティ更新イベントです。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ更新イベントを発生させます。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        void NotifyPropertyChanged(string propertyName)
        {
            // Checking for subscribers avoids a null reference when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 更新を加えるパッケージが存在するか判定します。
        /// </summary>
        bool ExistInstallPackage()
        {
            // A missing view model, a null list or an empty list all mean nothing to add.
            if (_viewModel == null || _viewModel.PackageInfo == null || _viewModel.PackageInfo.Count == 0)
            {
                return false;
            }

            foreach (var pkgInfo in _viewModel.PackageInfo)
            {
                // A package counts if it is missing, or installed but outdated; with one current
                // and one outdated package, the loop returns true at the second.
                if (!pkgInfo.IsInstalled || !pkgInfo.IsLatest)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 削除可能なインストール済みパッケージが存在するか判定します。
        /// </summary>
        bool ExistRemovePackage()
        {
            if (_viewModel == null || _viewModel.PackageInfo == null || _viewModel.PackageInfo.Count == 0)
            {
                return false;
            }

            foreach (var pkgInfo in _viewModel.PackageInfo)
            {
                // The first installed package is enough to allow removal.
                if (pkgInfo.IsInstalled)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
