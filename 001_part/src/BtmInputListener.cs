/*
 * Wraps an input listener type, set through the constructor or afterwards.
 */
using UnityEngine;

public class BtmInputListener
{
    public BtmInputListener() { }
    public BtmInputListener(InputListenerType _type)
    {
        Type = _type;
    }

    public InputListenerType Type { get; set; }
}
