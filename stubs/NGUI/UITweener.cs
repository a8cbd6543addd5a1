// Stand-in for NGUI's UITweener: moves a value from `from` to `to` over `duration` seconds as the
// player loop runs (Update), forward or in reverse, once, looping or ping-pong; when a single play
// ends, onFinished runs and eventReceiver gets callWhenFinished. This game's modified NGUI named the
// delay and speed fields m_delay and m_amountPerDelta and added the Play...AndGetRemainingTime, Force...,
// PlayTween, Finished, Reset, RemoveByType members and the argument fields its TweenManager sets.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    /// <summary>The tweener whose onFinished delegates are running.</summary>
    public static UITweener current;

    [HideInInspector] public Method method = Method.Linear;
    [HideInInspector] public Style style = Style.Once;
    [HideInInspector] public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    [HideInInspector] public bool ignoreTimeScale = true;
    [HideInInspector] public float duration = 1f;
    [HideInInspector] public int tweenGroup = 0;
    [HideInInspector] public List<EventDelegate> onFinished = new List<EventDelegate>();
    [HideInInspector] public GameObject eventReceiver;
    [HideInInspector] public string callWhenFinished;

    /// <summary>Set by this game's TweenManager: the duration, whether to play from the beginning and
    /// whether to play when the object becomes active.</summary>
    [HideInInspector] public float argumentDuration;
    [HideInInspector] public bool localPlayFromBegin;
    [HideInInspector] public bool localOnActiveForceTweenPlay;

    [HideInInspector] [SerializeField] protected float m_delay = 0f;
    [System.NonSerialized] protected float m_amountPerDelta = 1000f;

    private bool mStarted = false;
    private float mStartTime = 0f;
    private float mDuration = 0f;
    private float mFactor = 0f;

    public float delay
    {
        get { return m_delay; }
        set { m_delay = value; }
    }

    public float amountPerDelta
    {
        get
        {
            if (mDuration != duration)
            {
                mDuration = duration;
                m_amountPerDelta = Mathf.Abs(duration > 0f ? 1f / duration : 1000f) * Mathf.Sign(m_amountPerDelta);
            }
            return m_amountPerDelta;
        }
    }

    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    /// <summary>The tween factor (this game's NGUI).</summary>
    public float Factor
    {
        get { return tweenFactor; }
        set { tweenFactor = value; }
    }

    public Direction direction
    {
        get { return amountPerDelta < 0f ? Direction.Reverse : Direction.Forward; }
    }

    protected virtual void Start()
    {
        Update();
    }

    protected virtual void OnEnable()
    {
        if (localOnActiveForceTweenPlay)
        {
            if (argumentDuration > 0f)
            {
                duration = argumentDuration;
            }
            if (localPlayFromBegin)
            {
                ResetToBeginning();
            }
            PlayForward();
        }
    }

    protected virtual void OnDisable()
    {
        mStarted = false;
    }

    private void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float time = ignoreTimeScale ? Time.unscaledTime : Time.time;
        if (!mStarted)
        {
            mStarted = true;
            mStartTime = time + m_delay;
            delta = 0f;
        }
        if (time < mStartTime)
        {
            return;
        }
        mFactor += amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f)
            {
                mFactor -= Mathf.Floor(mFactor);
            }
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                m_amountPerDelta = -m_amountPerDelta;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                m_amountPerDelta = -m_amountPerDelta;
            }
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            Finish();
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    /// <summary>Stops the tween and runs what waits on its end.</summary>
    private void Finish()
    {
        enabled = false;
        if (current == this)
        {
            return;
        }
        UITweener before = current;
        current = this;
        EventDelegate.Execute(onFinished);
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
        {
            eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
        }
        current = before;
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn)
        {
            val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
        }
        else if (method == Method.EaseOut)
        {
            val = Mathf.Sin(0.5f * Mathf.PI * val);
        }
        else if (method == Method.EaseInOut)
        {
            val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
        }
        else if (method == Method.BounceIn)
        {
            val = BounceLogic(val);
        }
        else if (method == Method.BounceOut)
        {
            val = 1f - BounceLogic(1f - val);
        }
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    private static float BounceLogic(float val)
    {
        if (val < 0.363636f)
        {
            return 7.5685f * val * val;
        }
        if (val < 0.727272f)
        {
            val -= 0.545454f;
            return 7.5625f * val * val + 0.75f;
        }
        if (val < 0.90909f)
        {
            val -= 0.818181f;
            return 7.5625f * val * val + 0.9375f;
        }
        val -= 0.9545454f;
        return 7.5625f * val * val + 0.984375f;
    }

    public void Play(bool forward = true)
    {
        m_amountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward)
        {
            m_amountPerDelta = -m_amountPerDelta;
        }
        enabled = true;
        Update();
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>Plays forward; returns the seconds until the end, delay included (this game's NGUI).</summary>
    public float PlayForwardAndGetRemainingTime()
    {
        PlayForward();
        return RemainingTime();
    }

    /// <summary>Plays in reverse; returns the seconds until the start, delay included (this game's NGUI).</summary>
    public float PlayReverseAndGetRemainingTime()
    {
        PlayReverse();
        return RemainingTime();
    }

    private float RemainingTime()
    {
        if (!enabled)
        {
            return 0f;
        }
        float left = m_amountPerDelta < 0f ? mFactor : 1f - mFactor;
        float time = ignoreTimeScale ? Time.unscaledTime : Time.time;
        return left * duration + Mathf.Max(0f, mStartTime - time);
    }

    /// <summary>Plays forward or in reverse (this game's NGUI).</summary>
    public void PlayTween(bool forward)
    {
        Play(forward);
    }

    /// <summary>Plays forward from the beginning (this game's NGUI).</summary>
    public void ForcePlay()
    {
        m_amountPerDelta = Mathf.Abs(amountPerDelta);
        ResetToBeginning();
        PlayForward();
    }

    /// <summary>Stops the tween where it is (this game's NGUI).</summary>
    public void ForceInactive()
    {
        mStarted = false;
        enabled = false;
    }

    /// <summary>Jumps to the end of the play and runs what waits on it (this game's NGUI).</summary>
    /// <summary>Calls the callback once, when the tween next finishes (this game's NGUI).</summary>
    public void AppendCallback(System.Action callback)
    {
        EventDelegate.Add(onFinished, () => callback(), true);
    }

    public void Finished()
    {
        mFactor = amountPerDelta < 0f ? 0f : 1f;
        Sample(mFactor, true);
        Finish();
    }

    /// <summary>ResetToBeginning under its older name.</summary>
    public void Reset()
    {
        ResetToBeginning();
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    /// <summary>Removes the other tweens of this type from the object, and this one too when asked
    /// (this game's NGUI).</summary>
    public void RemoveByType(bool includeThis)
    {
        foreach (UITweener tw in GetComponents<UITweener>())
        {
            if (tw.GetType() == GetType() && (includeThis || tw != this))
            {
                Destroy(tw);
            }
        }
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public virtual void SetStartToCurrentValue()
    {
    }

    public virtual void SetEndToCurrentValue()
    {
    }

    /// <summary>The tween of type T on the object (added when it has none), set to play from the start.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        // Ignores tweenGroup; NGUI reuses only a component in group 0, else adds one.
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.m_amountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.onFinished.Clear();
        comp.enabled = true;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
