using ZenneVio.BusinessObjects.Services;
using System.Threading.Tasks;

namespace ZenneVio.BusinessObjects.Objects
{
    public interface IValidate<TBusObjService>
        where TBusObjService : class
    {
        /// <summary>
        /// Performs object validation checks and data validation checks if its service is provided
        /// </summary>
        Task<IBusinessObjectValidationResult> Validate(IBusinessObjectValidationResult validationResult, TBusObjService service = null, bool isClone = false, string organisationModelType = null);

        bool IsValid { get; set; }
    }
}
