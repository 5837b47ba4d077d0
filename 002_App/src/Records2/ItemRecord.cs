/*
 * Stores one record: an id and label fixed at construction, plus a priority and active and hidden
 * flags that paired get/set methods can change later. A new record starts with priority 0 and both
 * flags false. The setters store any value as given without checks, and the constructor keeps the
 * label exactly as passed, including null.
 */
using System.Runtime.CompilerServices;

namespace Records2;

internal class ItemRecord
{
    private uint priority;

    private bool isActive;

    private bool isHidden;

    private readonly uint id;

    private readonly string label;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ItemRecord(uint id, string label)
    {
        this.id = id;
        this.label = label;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public uint GetPriority()
    {
        return priority;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetPriority(uint value)
    {
        priority = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool GetIsActive()
    {
        return isActive;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIsActive(bool value)
    {
        isActive = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool GetIsHidden()
    {
        return isHidden;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIsHidden(bool value)
    {
        isHidden = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public uint GetId()
    {
        return id;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetLabel()
    {
        return label;
    }
}
