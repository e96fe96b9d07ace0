namespace ZenneVio.BusinessObjects.Resources
{
    public partial class DradatraResources
    {
    }
}
