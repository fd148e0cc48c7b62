/*
 * Card model codes with explicit values 0 through 8. The zero member is the enum's default, and
 * each number stays fixed no matter how the members are ordered.
 */
namespace CyreZo
{
    public enum SWI_TYPE_AirCard
    {
        SWI_AIRCARD_None = 0,
        SWI_AIRCARD_AC710 = 1,
        SWI_AIRCARD_MP750 = 2,
        SWI_AIRCARD_AC750 = 3,
        SWI_AIRCARD_SB750 = 4,
        SWI_AIRCARD_SB750A = 5,
        SWI_AIRCARD_AC755 = 6,
        SWI_AIRCARD_AC775 = 7,
        SWI_AIRCARD_MP775 = 8
    }
}
