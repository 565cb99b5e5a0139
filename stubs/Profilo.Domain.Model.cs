// Stand-in for the outside library Profilo (its Profilo.Domain.Model.ResponseModel, the answer of a gateway call).
namespace Profilo.Domain.Model
{
    public class ResponseModel
    {
        public int StatusCode { get; set; }
        public object Data { get; set; }
    }
}
