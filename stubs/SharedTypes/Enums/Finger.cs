// Stand-in for the product's SharedTypes assembly: the fingers that FingerActiveMessage carries.
namespace SharedTypes.Enums
{
    /// <summary>
    /// The ten fingers, left hand first, each from thumb to little finger.
    /// </summary>
    public enum Finger
    {
        LeftThumb,
        LeftIndex,
        LeftMiddle,
        LeftRing,
        LeftLittle,
        RightThumb,
        RightIndex,
        RightMiddle,
        RightRing,
        RightLittle
    }
}
