/*
 * Shows a status tile: a header bar holding a module-name label and an About button, above an
 * embedded StatusUI. The StatusUI's DirectControl, RequestResponse, DriverRequest and LogEntry
 * events are wired to the Fire methods in InitializeComponent and re-raised as this control's own
 * events, and the About click is re-raised as AboutButtonClick. The tile size is stored only in
 * the StatusUI. Setting it resizes the header, the status area, the whole control and the About
 * button between the designer's minimum and maximum sizes.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// モジュールステータスタイル用UIクラス
    /// </summary>
    public partial class ModuleStatusTileUI : UserControl, IUCUIStatusControlEvents
    {
        /// <summary>
        /// <para>Aboutボタンクリック時のイベント</para>
        /// </summary>
        public event EventHandler AboutButtonClick;
        #region IUCUIStatusControlEvents メンバ

        /// <summary>
        /// <para>直接制御イベント発出処理</para>
        /// <para>画面実装側で用意されている直接制御用イベント通知処理を発動させます。</para>
        /// <para>データ部分には直接制御用のxmlを使用することを想定しています。</para>
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// タイルに表示されているアイテムの変更を通知する
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// <para>ドライバリクエストイベント発出処理</para>
        /// <para>画面実装側で用意されているドライバリクエストイベント通知処理を発動させます。</para>
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// <para>ログ公開イベント発出処理</para>
        /// <para>画面実装側で用意されているログ記録イベント処理を発動させます。</para>
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        #endregion

        /// <summary>
        /// <para>モジュールのタイルのサイズ(大中小)を指定します。</para>
        /// <para>デフォルトは EnumTileSize.Normal です。</para>
        /// </summary>
        public EnumTileSize TileSize
        {
            // The value must reach _statusUI before ResizePanel runs, because ResizePanel reads
            // the size back through this property's getter.
            set
            {
                _statusUI.TileSize = value;
                ResizePanel();
            }
            get
            {
                return _statusUI.TileSize;
            }
        }

        /// <summary>
        /// Aboutボタンの使用可否を設定する
        /// </summary>
        public bool EnableAboutButton
        {
            // Reads and writes the About button's Enabled state directly, with no separate field,
            // so the button is the only copy of this setting.
            get { return this._aboutButton.Enabled; }
            set { this._aboutButton.Enabled = value; }
        }


        /// <summary>
        /// モジュール名を設定する
        /// </summary>
        public string ModuleName
        {
            // The designer sets the label text to "PDA" until this is assigned, and the label's
            // appearance trims long names with an ellipsis instead of wrapping them.
            get { return this._ultraLabelModule.Text; }
            set { this._ultraLabelModule.Text = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, since it creates the header, label, button and
        /// status controls that every property and ResizePanel use, and it subscribes the Fire
        /// methods to _statusUI.
        /// </summary>
        public ModuleStatusTileUI()
        {
            InitializeComponent();
        }
         
        /// <summary>
        /// パネルサイズをリサイズする<br/>
        /// 見た目上はボタンを大きくしますが実際はtag属性の中身を変更して背景を拡大して表示する<br/>
        /// ボタン周辺共にリサイズを行わないと見た目が崩れる<br/>
        /// </summary>
        private void ResizePanel()
        {
            // Heights come from the designer limits. Normal gives 19 + 151 = 170 high and 325
            // wide, and Large gives 25 + 211 = 236 high and 445 wide, which match this control's
            // own minimum and maximum sizes. Any other value leaves these sizes unchanged, but the
            // About button below is still repositioned.
            switch (TileSize)
            {
                case EnumTileSize.Normal:
                    _ultraPanelHeader.Height = _ultraPanelHeader.MinimumSize.Height;
                    _statusUI.Height = _statusUI.MinimumSize.Height;
                    _statusUI.Width = _statusUI.MinimumSize.Width;
                    _statusUI.Top = _ultraPanelHeader.MinimumSize.Height;

                    this.Height = _ultraPanelHeader.MinimumSize.Height +
                        _statusUI.MinimumSize.Height;
                    this.Width = _statusUI.MinimumSize.Width;
                    break;

                case EnumTileSize.Large:
                    _ultraPanelHeader.Height = _ultraPanelHeader.MaximumSize.Height;
                    _statusUI.Height = _statusUI.MaximumSize.Height;
                    _statusUI.Width = _statusUI.MaximumSize.Width;
                    _statusUI.Top = _ultraPanelHeader.MaximumSize.Height;

                    this.Height = _ultraPanelHeader.MaximumSize.Height +
                        _statusUI.MaximumSize.Height;
                    this.Width = _statusUI.MaximumSize.Width;
                    break;

            }
 
            // バーとボタン周辺のパネルの関係でバーを先にリサイズしないとボタンの座標がずれる
            _aboutButton.Top = 1;
            // The button is kept square, one pixel below the header's top and two pixels shorter
            // than the header. With a 19-pixel header it is 17 by 17, and its left edge is the
            // header width minus 19 minus 1.
            _aboutButton.Height = _ultraPanelHeader.Height - 2;
            _aboutButton.Width = _aboutButton.Height;
            _aboutButton.Left = _ultraPanelHeader.Width - _ultraPanelHeader.Height - 1;
            // ユーザ提供のラベルボタンの内している画像をリサイズするメソッド
            _aboutButton.ResizeButton(TileSize);
        }

        /// <summary>
        /// Returns the same StatusUI instance whose events this tile relays, so code in the
        /// assembly can work with it directly.
        /// </summary>
        internal StatusUI GetStatusUI()
        {
            return _statusUI;
        }

        /// <summary>
        /// 直接制御用イベント通知処理
        /// </summary>
        /// <param name="xmlData"></param>
        private void FireDirectControl(string xmlData)
        {
            // With no subscriber the XML is dropped silently, and nothing reports the missing
            // handler.
            if (this.DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }
        /// <summary>
        /// ドライバリクエストイベント発行処理
        /// </summary>
        /// <param name="identifiers">Control.Name</param>
        /// <param name="driverRequestList">ドライバ要求情報</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber nothing is copied, and the caller's array and its elements stay
            // exactly as passed in.
            if (this.DriverRequest != null)
            {
                // Handlers get a copy of the array. The results are then written back into the
                // caller's own array element by element, so the caller keeps the same array
                // reference. If a handler returns an array of another length, that array is
                // passed back instead.
                IUCDriverRequest[] newDriverRequestList = new IUCDriverRequest[driverRequestList.Length];
                for (int i = 0; i < driverRequestList.Length; i++)
                {
                    newDriverRequestList[i] = driverRequestList[i];
                }
                DriverRequest(identifiers, ref newDriverRequestList);
                if (newDriverRequestList.Length != driverRequestList.Length)
                {
                    driverRequestList = newDriverRequestList;
                }
                else
                {
                    for (int i = 0; i < driverRequestList.Length; i++)
                    {
                        driverRequestList[i] = newDriverRequestList[i];
                    }
                }
            }
        }
        /// <summary>
        /// ログ公開イベント発行処理
        /// => LogInterface.LogE, LogWを呼び出し元に変換
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENErrorMessage">英語版エラーメッセージ</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Both the message and its English error text are forwarded unchanged, or discarded
            // when nobody has subscribed.
            if (this.LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }
        /// <summary>
        /// タイルに表示されているアイテムの変更を通知
        /// </summary>
        /// <param name="xmlData"></param>
        private void FireRequestResponse(string xmlData)
        {
            if (this.RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }

        private void _aboutButton_Click(object sender, EventArgs e)
        {
            // Subscribers receive the About button as sender, not this tile, together with the
            // original click arguments.
            if (AboutButtonClick != null)
            {
                AboutButtonClick(sender, e);
            }
        }
    }
}
