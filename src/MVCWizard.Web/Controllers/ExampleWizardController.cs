/*
 * Runs a three-step employee data entry wizard over a single Employ model. InitWizard builds steps
 * named "1", "2" and "3" and sets Confirm as the confirm action. ValidateWizardModel checks the
 * two fields that belong to the current step name, records one model error and stops at the first
 * empty field. When step "3" passes, it sets IsConfermed. Confirm shows the full view only once
 * that flag is set, and each step action renders the wizard's stored model as a partial view
 * rather than the posted argument.
 */
using System.Web;
using System.Web.Mvc;
using MVCWizard.Wizard;
using MVCWizard.Wizard.Models;
using MVCWizard.Web.Example.Models;


namespace MVCWizard.Web.Example.Controllers
{
    public class ExampleWizardController : WizardController<Employ>
    {
        public ExampleWizardController()
        {
            WizardKeyName = "myWizard";
            EnableSimpleMerge = true;
        }

        public ActionResult Step1(Employ e)
        {
                return PartialView(Wizard().WizardModel);
        }

        public ActionResult Step2(Employ e)
        {
            return PartialView(Wizard().WizardModel);
        }

        public ActionResult Step3(Employ e)
        {
            // Only a non-empty posted City replaces the stored City, upper-cased, so "rome"
            // becomes "ROME"; a null or empty City leaves the stored value unchanged.
            if (!string.IsNullOrEmpty(e.City))
                Wizard().WizardModel.City = e.City.ToUpper();

            return PartialView(Wizard().WizardModel);
        }

        public ActionResult Confirm(Employ e)
        {
            // IsConfermed is set only by ValidateWizardModel after step "3" passes, so reaching
            // Confirm earlier redirects to ActionStep.
            if (Wizard().IsConfermed)
            {
                return View(Wizard().WizardModel);
            }
            else
            {
                return RedirectToAction("ActionStep");
            }
        }
       
        public override bool ValidateWizardModel(Employ model)
        {
            // Step names are compared as strings, so a step name other than "1", "2" or "3" skips
            // every check and returns true.
            if ("1".Equals(Wizard().CurrentStep.StepName ))
            {
                if (string.IsNullOrEmpty(model.Name))
                {
                    // All errors share the key "nullval", and each check returns at once, so if
                    // both Name and Surname are empty only the Name message is added.
                    ModelState.AddModelError("nullval", "Enter a value for Name");
                    return false;
                }

                if (string.IsNullOrEmpty(model.Surname))
                {
                    ModelState.AddModelError("nullval", "Enter a value for Surname");
                    return false;
                }
            }

            if ("2".Equals(Wizard().CurrentStep.StepName))
            {
                if (string.IsNullOrEmpty(model.Address))
                {
                    ModelState.AddModelError("nullval", "Enter a value for Address");
                    return false;
                }

                if (string.IsNullOrEmpty(model.City ))
                {
                    ModelState.AddModelError("nullval", "Enter a value for City");
                    return false;
                }
            }

            if ("3".Equals(Wizard().CurrentStep.StepName))
            {
                if (string.IsNullOrEmpty(model.Telephone))
                {
                    ModelState.AddModelError("nullval", "Enter a value for telephone");
                    return false;
                }

                if (string.IsNullOrEmpty(model.Company))
                {
                    ModelState.AddModelError("nullval", "Enter a value for Company");
                    return false;
                }

                // This is reached only when both step "3" fields are non-empty, and it is what
                // lets Confirm render its view.
                Wizard().IsConfermed = true;
            }
            return true;
        }

        /// <summary>
        /// Wizard creation
        /// </summary>
        /// <returns></returns>
        protected override WizardManager<Employ> InitWizard()
        {
            WizardManager<Employ> wm = new WizardManager<Employ>() { ConfirmAction = "Confirm" };
            // The strings "1", "2" and "3" match those ValidateWizardModel compares with
            // CurrentStep.StepName, and "Step1" to "Step3" match this controller's action names.
            WizardStep step1 = new WizardStep("1", "Step1")
            {
                StepTitle = "Insert employ data",
                StepSubTitle = "Insert Name and Surname"
           };

            wm.AddStep(step1);
            WizardStep step2 = new WizardStep("2", "Step2")
            {
                StepTitle = "Insert employ data",
                StepSubTitle = "Insert Address"
            };

            wm.AddStep(step2);
            WizardStep step3 = new WizardStep("3", "Step3")
            {
                StepTitle = "Insert employ data",
                StepSubTitle = "Insert Company"
            };

            wm.AddStep(step3);

            // A new, empty Employ becomes the shared model that the step actions render and Step3
            // updates.
            wm.WizardModel = new Employ();
            //WizardModel is the MVCWizard T model.

            return wm;
        }
    }
}
