// Stands in for the host's driver kit: the client-side view of symbols that method editors read.
using System;
using System.Collections.Generic;

namespace Dionex.Chromeleon.DDK.V2.Symbols
{
    /// <summary>Time of a method step in minutes; Initial is the step before the run starts.</summary>
    public struct MethodTime : IEquatable<MethodTime>
    {
        private MethodTime(double minutes, bool initial) { Minutes = minutes; IsInitial = initial; }
        public static MethodTime Initial { get { return new MethodTime(0, true); } }
        public static MethodTime FromMinutes(double minutes) { return new MethodTime(minutes, false); }
        public double Minutes { get; }
        public bool IsInitial { get; }
        public bool Equals(MethodTime other) { return IsInitial == other.IsInitial && Minutes == other.Minutes; }
        public override bool Equals(object obj) { return obj is MethodTime && Equals((MethodTime)obj); }
        public override int GetHashCode() { return IsInitial ? -1 : Minutes.GetHashCode(); }
        public static bool operator ==(MethodTime a, MethodTime b) { return a.Equals(b); }
        public static bool operator !=(MethodTime a, MethodTime b) { return !a.Equals(b); }
    }

    /// <summary>Value a method step assigns to a property.</summary>
    public interface ISymbolValue { }
    public interface INumericSymbolValue : ISymbolValue
    {
        double? Value { get; set; }
        bool AllowNullValue { get; }
    }
    public interface IStringSymbolValue : ISymbolValue
    {
        string Value { get; set; }
    }
}

namespace Dionex.Chromeleon.DDK.V2.Symbols.Client
{
    public enum SymbolType
    {
        Instrument, System, LcSystem, Device, LcDevice, IntegralDevice, Controller, Module, Channel, Ch,
        SingleColumn, OpticalRecorder, Struct, Group, Folder, Map, Collection, CollectionView, SymbolTable,
        Method, TimeProgram, Command, Parameter, Property, BooleanProperty,
    }

    /// <summary>A symbol of the instrument as the method editors see it.</summary>
    public interface ISymbol
    {
        string Name { get; }
        string Path { get; }
        SymbolType Type { get; }
        ISymbol Parent { get; }
        IEnumerable<ISymbol> Children { get; }
        ISymbol Child(string name);
        IEnumerable<ISymbol> ChildrenOfType(SymbolType type);
        string GetAdditionalInformation();
        bool IsRampSyntax { get; }
    }

    public interface IType { }
    public interface ITypeNumeric : IType
    {
        int Digits { get; }
    }

    public interface IProperty : ISymbol
    {
        bool Writeable { get; }
        IType ValueType { get; }
    }
    public interface INumericProperty : IProperty
    {
        double? Value { get; }
        ITypeNumeric DataType { get; }
    }
    public interface IStringProperty : IProperty
    {
        string Value { get; }
    }
    /// <summary>A command; the method editors read it as a property that a method may set.</summary>
    public interface ICommand : IProperty { }

    /// <summary>The root of an instrument's symbols.</summary>
    public interface ISymbolTable : ISymbol { }
}
