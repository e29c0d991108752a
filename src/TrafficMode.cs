/// <summary>
/// Traffic states Go, Wait and Stop, explicitly numbered 1 to 3.
/// </summary>
public enum TrafficMode
{
    Go = 1,
    Wait = 2,
    Stop = 3,
}
