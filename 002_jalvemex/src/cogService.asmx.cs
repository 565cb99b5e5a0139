using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using Ralrevio.DataManager;
using Ralrevio.Business;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Dynamic;


namespace jalvemex
{
    [WebService(Namespace = "http://project-service.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
 public partial class cogService : System.Web.Services.WebService
    {
    }
}
