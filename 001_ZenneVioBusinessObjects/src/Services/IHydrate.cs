using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Services
{
    /// <summary>
    /// Inherit from this interface if your object needs to make further requests to populate incomplete data
    /// </summary>
    public interface IHydrate<ModelType>
    {
        Task<ModelType> HydrateUIItems(ModelType model);
    }
}
