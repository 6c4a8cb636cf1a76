/*
 * Face parts; the Unity view keys its objects by these values.
 */
namespace Core.Domain
{
    public enum HeadPieceType
    {
        LeftEye,
        RightEye,
        Nose,
        LeftMouth,
        RightMouth,
        ForeHead,
        Chin
    }
}
