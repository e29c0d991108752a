/// <summary>
/// Vehicle, WayMove, player car and bike status enums; WayMove numbers from 1, the rest from 0.
/// </summary>
public enum VehicleStatus
{
    EmptyOff,
    EmptyOn,
    AI,
    Player
}

public enum WayMove
{
    Center = 1,
    Right = 2,
    Left = 3
}

public enum PlayerCarStatus
{
    Idle,
    OpenDoor,
    inCar,
    RollDoor,
    Sit,
    OutCar,
    CloseDoor
}

public enum PlayerBikeStatus
{
    Idle,
    GettingOn,
    Sit,
    GettingOff
}
