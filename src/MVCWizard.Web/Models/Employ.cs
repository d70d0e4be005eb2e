/*
 * Holds the six employee text fields the wizard steps fill in, two per step, each null until set.
 */
using System.Web;

namespace MVCWizard.Web.Example.Models
{
    public class Employ
    {
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string Telephone { get; set; }
    }
}
