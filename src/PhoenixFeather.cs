/// <summary>
/// The one phoenix feather of a level attempt: usable after Reset, not after Use.
/// </summary>
public class PhoenixFeather
{
    public static PhoenixFeather
        ThePhoenixFeather = new PhoenixFeather();

    private bool
        _used = false;

    public bool IsUsable()
    {
        return !_used;
    }

    public void Use()
    {
        _used = true;
    }

    public void Reset()
    {
        _used = false;
    }
}
