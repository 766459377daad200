/*
 * Carries a request id to an error view; ShowRequestId is true only when it is non-empty.
 */
namespace Proyecto.Models
{
    public class ErrorViewModel
    {
        public string? RequestId { get; set; }

        public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
    }
}
