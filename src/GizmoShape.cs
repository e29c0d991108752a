/// <summary>
/// Shape choice between Cube and Sphere, numbered 0 and 1.
/// </summary>
public enum GizmoShape
{
    Cube,
    Sphere
}
