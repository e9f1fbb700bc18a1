/// <summary>
/// Player settings, as ConfigParser reads them.
/// </summary>
public class Config
{
    public bool __isOpenTouchAreaSlider;
    public float __fMusic;
    public float __fSound;
    public float __fNormalAttackRocker1;
    public float __fClickAttackRocker1;
    public float __fNormalAttackRocker2;
    public float __fClickAttackRocker2;
    public int __languageLevel;
    public int __exploreLevel;
}
