/// <summary>
/// The kind of input a BtmInputListener listens to. No value is named yet; the default is 0.
/// </summary>
public enum InputListenerType
{
}
