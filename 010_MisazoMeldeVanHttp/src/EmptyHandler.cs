using System.Net.Http;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Empty handler, just a placeholder for the pipeline
    /// </summary>
    public class EmptyHandler : DelegatingHandler
    {
        ///<inheritdoc />
        public EmptyHandler() : base()
        {
        }
    }
}
