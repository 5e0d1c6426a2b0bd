// Stands in for NGUI's EventDelegate: a callback kept in the lists that buttons, triggers and tweens
// run (onClick, onFinished). It holds either a delegate or a target MonoBehaviour with a method name
// (a method taking no arguments, public or not, found on the target's class or a base class). A
// delegate whose MonoBehaviour target has been destroyed is not run; a one-shot delegate leaves its list
// once it has run. Two EventDelegates are equal when
// they call the same method on the same target, so List.Contains and Add's duplicate check work.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    MonoBehaviour mTarget;
    string mMethodName;
    Callback mCallback;
    MethodInfo mMethod;
    public bool oneShot;

    public EventDelegate(Callback call)
    {
        mCallback = call;
        mTarget = call.Target as MonoBehaviour;
        mMethodName = call.Method.Name;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public MonoBehaviour target { get { return mTarget; } }
    public string methodName { get { return mMethodName; } }

    /// <summary>Runs the callback; false when there is nothing valid to run.</summary>
    public bool Execute()
    {
        if (!ReferenceEquals(mTarget, null) && mTarget == null) return false;
        if (mCallback != null)
        {
            mCallback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        if (mMethod == null)
        {
            for (System.Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
                mMethod = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
            if (mMethod == null)
            {
                Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType());
                return false;
            }
        }
        try { mMethod.Invoke(mTarget, null); }
        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        return true;
    }

    public override bool Equals(object obj)
    {
        if (obj is Callback cb) return mCallback != null ? mCallback.Equals(cb) : mTarget == (cb.Target as MonoBehaviour) && mMethodName == cb.Method.Name;
        EventDelegate other = obj as EventDelegate;
        if (other == null) return false;
        if (mCallback != null && other.mCallback != null) return mCallback.Equals(other.mCallback);
        return ReferenceEquals(mTarget, other.mTarget) && mMethodName == other.mMethodName;
    }

    public override int GetHashCode() { return mMethodName == null ? 0 : mMethodName.GetHashCode(); }

    /// <summary>Runs every delegate of the list; the list may change while it runs.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null) continue;
            del.Execute();
            if (del.oneShot) list.Remove(del);
        }
    }

    /// <summary>Adds the callback unless the list already holds it; returns the list's entry.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        foreach (EventDelegate del in list) if (del != null && del.Equals(callback)) return del;
        var ev = new EventDelegate(callback);
        ev.oneShot = oneShot;
        list.Add(ev);
        return ev;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (ev != null && !list.Contains(ev)) list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null && list[i].Equals(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}
