/*
 * Holds the storage connection string, which QueueStorage reads through IOptions<AzureSettings>.
 */
namespace ZenneVio.Infrastructure.Configuration
{
    public class AzureSettings
    {
        public string AzureStorageConnection { get; set; }
    }
}
