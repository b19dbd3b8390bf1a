/*
 * Feeds a Telerik grid with generated TestModel rows. The grid select, JSON filter and batch-save
 * actions all call GetFilteredModels, which maps a filter word to a row count and passes it to
 * GenerateMockData. Nothing is kept between requests, so every call builds new rows with new ids.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using BrokenGridExample.Models;

namespace BrokenGridExample.Controllers {
    public class HomeController : Controller {
        public ActionResult Index() {
            return View();
        }

        [HttpPost]
        [GridAction]
        public ActionResult Select() {
            var filteredModels = GetFilteredModels("");
            return View(new GridModel(filteredModels));
        }


        [HttpPost]
        public JsonResult FilterGrid(string filter) {
            var filteredModels = GetFilteredModels(filter);
            return ((filteredModels.Count > 0) ? Json(filteredModels) : Json(null));
        }

        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _SaveBatchEditing([Bind(Prefix="inserted")]IEnumerable<TestModel> insertedModels, [Bind(Prefix="updated")]IEnumerable<TestModel> editedModels, [Bind(Prefix="deleted")]IEnumerable<TestModel> deletedModels) {
            return View(GetFilteredModels(""));
        }


        /// <summary>
        /// A null filter also falls to the default case. "More" gives 101 rows, "Fewer" gives 31,
        /// and anything else gives 71.
        /// </summary>
        private List<TestModel> GetFilteredModels(string filter) {
            var filteredModels = new List<TestModel>();
            switch (filter) {
                case "More":
                    filteredModels = GenerateMockData(100);
                    break;

                case "Fewer":
                    filteredModels = GenerateMockData(30);
                    break;

                default:
                    filteredModels = GenerateMockData(70);
                    break;
            }
            return filteredModels;
        }

        private List<TestModel> GenerateMockData(int numberToBuild) {
            var models = new List<TestModel>();

            // Counts down to zero inclusive, so 30 yields 31 rows, named "test 30" first down to
            // "test 0"; a negative count yields an empty list.
            while (numberToBuild > -1) {
                models.Add(TestModel.CreateNewTest(numberToBuild));
                numberToBuild--;
            }

            return models;
        }
    }
}
