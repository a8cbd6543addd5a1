using System;
using System.Collections;
using SharedBaseLib.Core;

/// <summary>
/// Disposable, so each reader belongs in a using block or needs its own Dispose call.
/// </summary>
public interface IDataReader : IEnumerable, IDisposable
{
    DataReaderSection Name { get; }
    BBDictionary<String, String> Attributes { get; }
    IDataReader this[String _tag] { get; }
    String ReadString();
    /// <summary>The index of the entry the reader is at.</summary>
    Int32 Position { get; set; }
    /// <summary>Reads how many positions the entry at <see cref="Position"/> spans.</summary>
    Int32 ReadInt32USE();
}
