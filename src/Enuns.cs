/// <summary>
/// Enums for hitbox sources, animation type, control mode, item effects and input buttons;
/// ControlMode starts at 1.
/// </summary>
public enum HitboxFrom
{
    LeftArm, RightArm, BothArms, LeftLeg, RightLeg, BothLegs
}

public enum AnimationType
{
    Humanoid, Generic
}

public enum ControlMode
{
    simple = 1, touch = 2
}

public enum ItemEffect
{
    Pulsing,
    Fade,
    None
}

public enum InputName
{
    A,
    B,
    X,
    Y,
    RB,
    LB,
    RT,
    LT,
    LeftStickClick,
    RightStickClick,
    Start,
    Back

}
