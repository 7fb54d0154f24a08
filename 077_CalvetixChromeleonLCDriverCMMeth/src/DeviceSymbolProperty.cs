/*
 * Answers questions about the instrument a device symbol belongs to. It climbs ancestors to the
 * symbol table to read the instrument name, and it lists the root device together with any
 * IntegralDevice children of that root. Only the device symbol is held, so each call reads the
 * symbol tree afresh.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    /// <summary>
    /// デバイスシンボルからシステム名を得る
    /// </summary>
    public class DeviceSymbolProperty
    {
        private Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol _deviceSymbol;
        /// <summary>
        /// Name of the symbol-table child that holds the instrument name.
        /// </summary>
        private readonly string CM72_INSTRUMENT_NAME = "System.InstrumentName";//カロムスクリプトに定義する場合はSystem.instrumentName
        public DeviceSymbolProperty(ISymbol deviceSymbol)
        {
            SymbolType type = deviceSymbol.Type;//本プロパティでは、SymbolTableの子供で
                                                //あれば良い。SymbolTableをCreateSymbol(string symbolPath)
                                                //で取得すると、Numericプロパティがすべて
                                                //IIntegerに取れてしまう。InstrumentSymbolTableと
                                                //もタイプも使えない。
            _deviceSymbol = deviceSymbol;

        }
        public string GetInstrumentName()
        {
            // A missing property and a null value both give an empty string.
            IStringProperty property = GetSymbolTable().Child(CM72_INSTRUMENT_NAME) as IStringProperty;
            if (property == null)
            {
                return string.Empty;
            }
            if (property.Value != null)
            {
                return property.Value;
            }
            return string.Empty;

        }
        /// <summary>
        /// Climbs parent by parent with no depth limit and returns the first symbol table found, or
        /// null when the chain ends first.
        /// </summary>
        private ISymbol GetSymbolTable()
        {
            //_deviceSymbol.ParentすらSymbolTableにならない。
            ISymbol parentSymbol = _deviceSymbol.Parent;
            while (parentSymbol != null)
            {
                if (parentSymbol is ISymbolTable)
                {
                    return parentSymbol;
                }
                parentSymbol = parentSymbol.Parent;
            }
            return null;
        }
        /// <summary>
        /// カロムメソッド登録で使用する場合、以下の２種が登録される。
        /// 1.デバイス直下のDeviceSymbol
        /// 2.IntegralDevice直下のDeviceSymbol
        /// ここでは、どちらを指定されても上記のいづれも返せるようにしておく。
        /// </summary>
        /// <returns></returns>
        public List<ISymbol> GetAllDevices()
        {

            // The root is the parent when that parent is an IntegralDevice, otherwise the device
            // itself, so either kind of registered device yields the same list. Example: a device
            // under IntegralDevice X yields X's IntegralDevice children followed by X.
            ISymbol rootDeviceSymbol = _deviceSymbol.Parent != null && _deviceSymbol.Parent.Type == SymbolType.IntegralDevice ? _deviceSymbol.Parent : _deviceSymbol;
            List<ISymbol> allDeviceList = new List<ISymbol>();
            foreach (ISymbol one in rootDeviceSymbol.Children)
            {
                if (one.Type == SymbolType.IntegralDevice)
                {
                    allDeviceList.Add(one);
                }
            }
            // The root is added last, after any IntegralDevice children of the root.
            allDeviceList.Add(rootDeviceSymbol);
            return allDeviceList;
        }

    }

}
