/*
 * Defines three lamp states backed by Int32, with fixed values from 0 through 2.
 */
using System;

namespace Calvetix.ChromeleonDriver.PDA
{
	#region Comment
	/// <remarks>
	/// Motifより移植。
    /// UV検出器の片方のランプの状態
	/// </remarks>
	#endregion Comment
    public enum SignleLampState :
        Int32
    {
		Off		= 0,
		On		= 1,
        TurningOnOFf    = 2,
    }
}
