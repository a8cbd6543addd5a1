using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A set of animator parameter values (by parameter hash) that can be applied to an animator.
/// </summary>
public class ParameterValues
{
    /// <summary>
    /// Values are boxed and keyed by parameter hash. Setting a hash again replaces the value, even
    /// with one of another type.
    /// </summary>
    private readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

    public void SetBool(int _hash, bool _value)
    {
        m_Values[_hash] = _value;
    }

    public void SetFloat(int _hash, float _value)
    {
        m_Values[_hash] = _value;
    }

    public void SetInteger(int _hash, int _value)
    {
        m_Values[_hash] = _value;
    }

    public bool Contains(int _hash)
    {
        return m_Values.ContainsKey(_hash);
    }

    /// <summary>
    /// Sets the values on the animator, but those the other set holds.
    /// </summary>
    public void Apply(Animator _animator, ParameterValues _except)
    {
        // The boxed type picks the animator setter. A value stored as int goes to SetInteger and
        // never to SetFloat.
        foreach (KeyValuePair<int, object> pair in m_Values)
        {
            // Hashes held by _except are skipped. With {1: true, 2: 0.5} and _except holding 2,
            // only hash 1 is set.
            if (_except != null && _except.Contains(pair.Key))
            {
                continue;
            }
            if (pair.Value is bool)
            {
                _animator.SetBool(pair.Key, (bool)pair.Value);
            }
            else if (pair.Value is float)
            {
                _animator.SetFloat(pair.Key, (float)pair.Value);
            }
            else if (pair.Value is int)
            {
                _animator.SetInteger(pair.Key, (int)pair.Value);
            }
        }
    }
}
