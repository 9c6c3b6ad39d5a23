/// <summary>
/// Values are explicit and spaced by ten, so reordering members does not change them.
/// </summary>
public enum OrderStatus
{
    Pending = 10,
    Processing = 20,
    Complete = 30,
    Cancelled = 40,
    Disabled = 50,
    Expired = 60,
    SignEULA = 70,
}
