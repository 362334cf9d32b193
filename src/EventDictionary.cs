/*
 * Maps each code to one multicast delegate. Registering combines a handler into that delegate, and
 * removing takes it out. Execute invokes the whole chain, or does nothing when the code has no
 * entry or a null entry. The two subclasses add the no-argument and one-argument Execute.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按事件码注册、移除和执行回调
/// </summary>
public class EventDictionaryBase<Code, Act> where Act : Delegate
{
    protected Dictionary<Code, Act> dict = new Dictionary<Code, Act>();

    public void RegistEvent(Code code, Act act)
    {
        // For a new code, GetValueOrDefault gives null, and Combine(null, act) is act; registering
        // the same handler twice makes it run twice.
        dict[code] = (Act)Delegate.Combine(dict.GetValueOrDefault(code), act);
    }

    public void RemoveEvent(Code code, Act act)
    {
        // Removing the last handler leaves a null entry, which Execute skips through ?.
        dict[code] = (Act)Delegate.Remove(dict.GetValueOrDefault(code), act);
    }
}

public class EventDictionary<Code> : EventDictionaryBase<Code, Action>
{
    public static EventDictionary<Code> Create()
    {
        return new EventDictionary<Code>();
    }

    public void Execute(Code code)
    {
        dict.GetValueOrDefault(code)?.Invoke();
    }
}

public class EventDictionary<Code, Param> : EventDictionaryBase<Code, Action<Param>>
{
    public static EventDictionary<Code, Param> Create()
    {
        return new EventDictionary<Code, Param>();
    }

    public void Execute(Code code, Param param)
    {
        // Delegates are immutable, so a handler that removes itself during Invoke does not change
        // the chain of the current call.
        dict.GetValueOrDefault(code)?.Invoke(param);
    }
}
