/*
 * Contract for a set of named connection properties. They can be added, removed, reset, indexed,
 * parsed from a string and tested. The set can be rendered as display or full strings and reports
 * changes through PropertyChanged.
 */
using System;

namespace Microsoft.Data.ConnectionUI
{
    public interface IDataConnectionProperties
    {
        void Add(string propertyName);

        bool Contains(string propertyName);

        bool IsComplete { get; }

        bool IsExtensible { get; }

        void Parse(string s);

        event EventHandler PropertyChanged;

        void Remove(string propertyName);

        void Reset();

        void Reset(string propertyName);

        void Test();

        object this[string propertyName] { get; set; }

        string ToDisplayString();

        string ToFullString();
    }
}
