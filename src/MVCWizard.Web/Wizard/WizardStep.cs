/*
 * Describes one wizard step: the constructor sets its name and action, and callers assign the
 * title and subtitle afterwards.
 */
namespace MVCWizard.Wizard.Models
{
    public class WizardStep
    {
        public WizardStep(string stepName, string actionName)
        {
            StepName = stepName;
            ActionName = actionName;
        }

        public string StepName { get; set; }
        public string ActionName { get; set; }
        public string StepTitle { get; set; }
        public string StepSubTitle { get; set; }
    }
}
