/*
 * Organisation model kinds in numeric blocks: the defaults from zero, APSE from 100 and KBT from
 * 200, each child variant sitting one above its base.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
   public enum OrganisationModelType
    {
        Default = 0,
        DefaultChild = 1,
        DefaultTrackedItem = 2,
        DefaultTrackedItemChild = 3,
        DefaultChildWithList = 4,

        APSE = 100,
        APSEChild = 101,

        KBT = 200,
        KBTChild = 201,
    }
}
