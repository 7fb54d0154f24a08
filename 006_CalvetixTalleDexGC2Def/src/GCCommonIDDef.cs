using System;

namespace Calvetix.TalleDex.GC2Def
{    
	/// <summary>
	/// ＩＤ共通定義
	/// </summary>
	public static class GCCommonIDDef
	{
		#region インストステータスカラーＩＤ
        /// <summary>
        /// インストステータスカラー ＩＤ 未接続
        /// </summary>
        public const Int16 INSTSTATUSCOLORID_NOTCONNECTED = 0;
        /// <summary>
        /// インストステータスカラー ＩＤ 未レディ
        /// </summary>
		public const Int16 INSTSTATUSCOLORID_NOTREADY = 1;
		/// <summary>
		/// インストステータスカラー ＩＤ スタンバイ
		/// </summary>
		public const Int16	INSTSTATUSCOLORID_STANDBY = 3;
        /// <summary>
        /// インストステータスカラー ＩＤ Run
        /// </summary>
        public const Int16 INSTSTATUSCOLORID_RUN = 4;
        /// <summary>
        /// インストステータスカラー ＩＤ エラー
        /// </summary>
        public const Int16 INSTSTATUSCOLORID_ERROR = 5;
		/// <summary>
		/// インストステータスカラー ＩＤ フェイタルエラー
		/// </summary>
		public const Int16 INSTSTATUSCOLORID_FATALERROR = 6;
		#endregion
		#region ヘルプ
		/// <summary>
		/// ＬＳＳヘルプ種類ＩＤ	目次
		/// </summary>
		public const Int16 LSSHELPSYSTEM_CONTENTS = 0;
		
		/// <summary>
		/// ＬＳＳヘルプ種類ＩＤ	エラー
		/// </summary>
		public const Int16 LSSHELPSYSTEM_ERROR = 1;

		#endregion
        #region CheckedListBoxの項目リストインデックス
		/// <summary>
		/// N=チェックリストボックス チェック済み
		/// </summary>
		public const Int16 N_CHECKED_LIST = 0;
		
		/// <summary>
		/// N=チェックリストボックス 新規
		/// </summary>
		public const Int16 N_NEW_LIST = 1;
		#endregion
		#region ライセンス
		/// <summary>
		/// LSSライセンス	インテリジェント（通常）
		/// </summary>
		public const UInt32 LSSLICENSE_HS = 3402;
		#endregion
    }
}
