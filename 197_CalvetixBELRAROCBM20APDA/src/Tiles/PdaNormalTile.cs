/*
 * Turns clicks on the tile into state changes: the lamp button goes to the inherited status UI,
 * and the channel arrows call NextChannel or PreviousChannel on the bound TileData, whose channel
 * and signal values the designer bindings then display.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
{
    /// <summary>
    /// チャンネル切替とランプ操作ボタンを備えたPDAのタイル。
    /// </summary>
    public partial class PdaNormalTile : TileBase
    {
        #region Constructors
        public PdaNormalTile()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Method
        private void _statusButtonLamp_Click( object sender, EventArgs e )
        {
            // The click does nothing while no status UI is set.
            if ( _statusUI != null )
            {
                _statusUI.LampControl_Click();
            }
        }

        #region チャンネルのコントロールの選択が変更されたとき
        private void _signalChangeControl_NextButtonClick( object sender, EventArgs e )
        {
            // The click is ignored if the binding source holds no TileData yet or holds another
            // type.
            TileData data = _tileDataBindingSource.DataSource as TileData;
            if ( data == null )
            {
                return;
            }

            data.NextChannel();
        }

        private void _signalChangeControl_PreviousButtonClick( object sender, EventArgs e )
        {
            TileData data = _tileDataBindingSource.DataSource as TileData;
            if ( data == null )
            {
                return;
            }

          data.PreviousChannel();
        }
        #endregion

        #endregion
    }
}
