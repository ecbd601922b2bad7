/// <summary>
/// Raised through Events when the phoenix feather brings the player back.
/// </summary>
public class PlayerResurected
{
}
