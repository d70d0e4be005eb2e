/*
 * Runs a wizard through one ActionStep view: GET shows the current step, and POST validates the
 * posted model, may copy its values onto the stored wizard model, then redirects to the confirm
 * action or moves forward one step. Wizard() builds the manager through InitWizard on first use
 * and keeps it in Session under WizardKeyName, so all requests in one session share the same step
 * position and model.
 */
using System.Reflection;
using System.Web.Mvc;

namespace MVCWizard.Wizard
{
    public abstract class WizardController<T> : Controller
    {
        public string WizardKeyName { get; set; }
        public bool EnableSimpleMerge { get; set; }

        protected abstract WizardManager<T> InitWizard();

        [NonAction]
        public abstract bool ValidateWizardModel(T model);

        protected WizardManager<T> Wizard()
        {
            WizardManager<T> wm = Session[WizardKeyName] as WizardManager<T>;
            if (wm == null)
            {
                wm = InitWizard();
                Session[WizardKeyName] = wm;
            }
            return wm;
        }

        [HttpGet]
        public ActionResult ActionStep()
        {
            return View("ActionStep", Wizard().CurrentStep);
        }

        [HttpPost]
        public ActionResult ActionStep(T model)
        {
            WizardManager<T> wm = Wizard();
            if (!ValidateWizardModel(model))
                return View("ActionStep", wm.CurrentStep);

            if (EnableSimpleMerge)
            {
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    // Null values are skipped, so a field left empty on a later step keeps the
                    // value an earlier step stored.
                    if (p.GetSetMethod() != null && p.GetValue(model, null) != null)
                        p.SetValue(wm.WizardModel, p.GetValue(model, null), null);
                }
            }

            if (wm.IsConfermed)
                return RedirectToAction(wm.ConfirmAction);

            wm.NextStep();
            return View("ActionStep", wm.CurrentStep);
        }
    }
}
