// Stand-in for NGUI's EventDelegate: a callback given either as a delegate or as a target behaviour
// and the name of one of its methods (the serialized form), executed in lists by the widgets.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] private MonoBehaviour mTarget;
    [SerializeField] private string mMethodName;

    /// <summary>Whether the delegate is removed from its list once it has been executed.</summary>
    public bool oneShot = false;

    [NonSerialized] private Callback mCachedCallback;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        Set(call);
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        Set(target, methodName);
    }

    /// <summary>A delegate whose callback takes an argument (this game's NGUI); it is called with none (null).</summary>
    public EventDelegate(Action<object> call)
    {
        if (call != null)
            mCachedCallback = () => call(null);
    }

    public MonoBehaviour target
    {
        get { return mTarget; }
        set { mTarget = value; mCachedCallback = null; }
    }

    public string methodName
    {
        get { return mMethodName; }
        set { mMethodName = value; mCachedCallback = null; }
    }

    public bool isValid
    {
        get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
    }

    public bool isEnabled
    {
        get { return isValid && (mTarget == null || mTarget.enabled); }
    }

    public void Set(Callback call)
    {
        mCachedCallback = call;
        mTarget = call != null ? call.Target as MonoBehaviour : null;
        mMethodName = call != null ? call.Method.Name : null;
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
        mCachedCallback = null;
    }

    /// <summary>Calls the delegate; false when there is nothing valid to call.</summary>
    public bool Execute()
    {
        if (mCachedCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            MethodInfo method = null;
            for (Type t = mTarget.GetType(); t != null && method == null; t = t.BaseType)
            {
                // Only a method that takes no parameters is found here, whereas NGUI's
                // EventDelegate also binds methods with parameters through its parameter list.
                method = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            if (method == null)
            {
                Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType());
                return false;
            }
            mCachedCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, method);
        }
        if (mCachedCallback == null)
        {
            return false;
        }
        mCachedCallback();
        return true;
    }

    public void Clear()
    {
        mTarget = null;
        mMethodName = null;
        mCachedCallback = null;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return !isValid;
        }
        if (obj is Callback call)
        {
            return call.Equals(mCachedCallback) || (call.Target == (object)mTarget && call.Method.Name == mMethodName);
        }
        if (obj is EventDelegate del)
        {
            return mTarget == del.mTarget && mMethodName == del.mMethodName && (mTarget != null || Equals(mCachedCallback, del.mCachedCallback));
        }
        return false;
    }

    public override int GetHashCode()
    {
        return mMethodName != null ? mMethodName.GetHashCode() : 0;
    }

    public override string ToString()
    {
        return mTarget != null ? mTarget.GetType() + "/" + mMethodName : (mMethodName ?? "[delegate]");
    }

    /// <summary>Executes every delegate of the list in order; one-shot ones are removed.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                ++i;
                continue;
            }
            // An exception from a delegate propagates here and stops the rest of the list, whereas
            // NGUI's Execute catches and logs it for each delegate and goes on.
            del.Execute();
            if (i >= list.Count || list[i] != del)
            {
                continue;
            }
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            ++i;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        return list != null && list.Exists(d => d != null && d.isValid);
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return null;
        }
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list != null)
        {
            list.Clear();
            list.Add(del);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
        {
            return null;
        }
        foreach (EventDelegate d in list)
        {
            if (d != null && d.Equals(callback))
            {
                return d;
            }
        }
        var del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        Add(list, ev, ev.oneShot);
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || list.Exists(d => d != null && d.Equals(ev)))
        {
            return;
        }
        // The given instance itself is added and its oneShot overwritten here, whereas NGUI's Add
        // builds a new delegate from its callback, or from its target and method, and adds that
        // copy.
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        // Every matching entry is removed here, whereas NGUI's Remove takes out only the first
        // match.
        return list != null && list.RemoveAll(d => d != null && d.Equals(callback)) > 0;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        return list != null && list.RemoveAll(d => d != null && d.Equals(ev)) > 0;
    }
}
