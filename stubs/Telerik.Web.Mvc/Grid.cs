// Stand-in for Telerik Extensions for ASP.NET MVC, which no registry serves: only the grid members
// that HomeController uses.
using System.Collections;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc {
    public class GridModel {
        public GridModel(IEnumerable data) {
            Data = data;
            Total = data.Cast<object>().Count();
        }

        public IEnumerable Data { get; private set; }
        public int Total { get; private set; }
    }

    /// <summary>
    /// Sends the model of a grid action's view, a GridModel or a plain list, as grid JSON.
    /// </summary>
    public class GridActionAttribute : ActionFilterAttribute {
        public override void OnActionExecuted(ActionExecutedContext filterContext) {
            var view = filterContext.Result as ViewResult;
            if (view != null) {
                var model = view.ViewData.Model;
                filterContext.Result = new JsonResult { Data = model as GridModel ?? new GridModel((IEnumerable)model) };
            }
        }
    }
}
