// Stand-in for NGUI's BetterList<T>: a list that exposes its buffer (OnFill takes three of them).
using System.Collections;
using System.Collections.Generic;

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer = new T[0];
    public int size = 0;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (size == buffer.Length)
        {
            System.Array.Resize(ref buffer, size == 0 ? 32 : size * 2);
        }
        buffer[size++] = item;
    }

    public void Clear()
    {
        size = 0;
    }

    public void Release()
    {
        size = 0;
        // Release leaves an empty array here, where NGUI's BetterList sets the buffer to null.
        buffer = new T[0];
    }

    public T[] ToArray()
    {
        T[] result = new T[size];
        System.Array.Copy(buffer, result, size);
        return result;
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i)
        {
            yield return buffer[i];
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
