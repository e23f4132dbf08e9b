using OneOf;
using OneOf.Types;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Svc.Interfaces
{
    /// <summary>
    /// A class/method/function, which performs some validation on the MeldeVan database
    /// </summary>
    public interface IDatabaseValidator
    {
        /// <summary>
        /// Performs database validation
        /// </summary>
        /// <param name="connectionString">A database connection string</param>
        /// <returns>Validation result or error</returns>
        Task<OneOf<True, Error<string>>> ValidateDatabaseAsync(string connectionString);
    }
}
