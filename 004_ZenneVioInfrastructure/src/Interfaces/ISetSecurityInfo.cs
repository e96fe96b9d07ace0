/*
 * Lets a caller hand an ISecurityInfo to the implementing object.
 */
using ZenneVio.Infrastructure.Security.Abstract;

namespace ZenneVio.Infrastructure.Interfaces
{
    public interface ISetSecurityInfo
    {
        void SetSecurityInfo(ISecurityInfo securityInfo);
    }
}
