/*
 * Two members: the first is 0 and the second takes 1 implicitly.
 */
namespace CyreZo
{
    public enum SWI_TYPE_Application
    {
        SWI_APPLICATION_Any = 0,
        SWI_APPLICATION_Vodafone
    }
}
