using System;
using System.Collections;
using SharedBaseLib.Core;

public interface IDataReader : IEnumerable, IDisposable
{
    DataReaderSection Name { get; }
    BBDictionary<String, String> Attributes { get; }
    IDataReader this[String _tag] { get; }
    String ReadString();
}
