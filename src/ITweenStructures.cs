/// <summary>
/// Two enums naming a transform component and an axis combination.
/// </summary>
public enum TransformProperty
{
    POSITION,
    ROTATION,
    SCALE
}

public enum Direction
{
    X,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ
}
