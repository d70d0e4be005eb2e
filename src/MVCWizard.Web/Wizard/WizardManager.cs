/*
 * Holds an ordered list of steps, the index of the current one and the model shared by the whole
 * wizard, and only moves forward one step at a time.
 */
using System.Collections.Generic;
using MVCWizard.Wizard.Models;

namespace MVCWizard.Wizard
{
    public class WizardManager<T>
    {
        private List<WizardStep> steps = new List<WizardStep>();
        private int current;

        public string ConfirmAction { get; set; }
        public T WizardModel { get; set; }
        public bool IsConfermed { get; set; }

        public WizardStep CurrentStep
        {
            // At least one step must have been added first, because reading index 0 of an empty
            // list throws.
            get { return steps[current]; }
        }

        public void AddStep(WizardStep step)
        {
            steps.Add(step);
        }

        public void NextStep()
        {
            // With three steps the index goes 0, 1, 2 and then stays at 2.
            if (current < steps.Count - 1)
                current++;
        }
    }
}
