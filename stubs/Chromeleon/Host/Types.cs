// Stands in for the host's driver kit: the data types (ranges, units, named values) of properties and channels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Dionex.DDKProperties.SymbolLibrary
{
    internal class NamedValue<T> : INamedInt, INamedDouble
    {
        public NamedValue(string name, T value) { Name = name; Typed = value; }
        public string Name { get; }
        internal T Typed { get; }
        int INamedInt.Value { get { return Convert.ToInt32(Typed, CultureInfo.InvariantCulture); } }
        double INamedDouble.Value { get { return Convert.ToDouble(Typed, CultureInfo.InvariantCulture); } }
    }

    /// <summary>A numeric type: a range, a unit and named values such as On = 1.</summary>
    internal abstract class NumericType<T> : IType, Client.ITypeNumeric where T : struct, IComparable<T>
    {
        protected readonly List<NamedValue<T>> Named = new List<NamedValue<T>>();

        protected NumericType(T minimum, T maximum, int digits) { TypedMinimum = minimum; TypedMaximum = maximum; Digits = digits; }
        internal T TypedMinimum { get; }
        internal T TypedMaximum { get; }
        public int Digits { get; }
        public string Unit { get; set; }
        public bool NamedValuesOnly { get; set; }

        protected void AddNamed(string name, T value) { Named.Add(new NamedValue<T>(name, value)); }

        /// <summary>The value a name stands for (case ignored), or null.</summary>
        internal double? ValueOf(string name)
        {
            var named = Named.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
            return named == null ? (double?)null : Convert.ToDouble(named.Typed, CultureInfo.InvariantCulture);
        }

        /// <summary>The name of a value, or the number as text.</summary>
        internal string NameOf(T value)
        {
            var named = Named.FirstOrDefault(n => n.Typed.Equals(value));
            return named != null ? named.Name : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Refuses a value that is neither named nor (unless only named values count) in range.</summary>
        internal void Check(T value, string what)
        {
            if (Named.Any(n => n.Typed.Equals(value))) { return; }
            if (NamedValuesOnly) { throw new ArgumentOutOfRangeException(what, value, "Only the named values may be given."); }
            if (value.CompareTo(TypedMinimum) < 0 || value.CompareTo(TypedMaximum) > 0)
            {
                throw new ArgumentOutOfRangeException(what, value, string.Format(CultureInfo.InvariantCulture, "Allowed: {0} to {1}.", TypedMinimum, TypedMaximum));
            }
        }
    }

    internal class TypeInt : NumericType<int>, ITypeInt
    {
        public TypeInt(int minimum, int maximum) : base(minimum, maximum, 0) { }
        public int? Minimum { get { return TypedMinimum; } }
        public int? Maximum { get { return TypedMaximum; } }
        public IEnumerable<INamedInt> NamedValues { get { return Named.ToArray(); } }
        public void AddNamedValue(string name, int value) { AddNamed(name, value); }
    }

    internal class TypeDouble : NumericType<double>, ITypeDouble
    {
        public TypeDouble(double minimum, double maximum, int digits) : base(minimum, maximum, digits) { }
        public double? Minimum { get { return TypedMinimum; } }
        public double? Maximum { get { return TypedMaximum; } }
        public IEnumerable<INamedDouble> NamedValues { get { return Named.ToArray(); } }
        public void AddNamedValue(string name, double value) { AddNamed(name, value); }
    }

    internal class TypeString : ITypeString, Client.IType
    {
        public TypeString(int maxLength) { MaxLength = maxLength; }
        public int MaxLength { get; }
        public bool NamedValuesOnly { get; set; }

        /// <summary>Refuses a text longer than the type allows.</summary>
        internal void Check(string value, string what)
        {
            if (value != null && value.Length > MaxLength) { throw new ArgumentOutOfRangeException(what, value, "At most " + MaxLength + " characters."); }
        }
    }
}
