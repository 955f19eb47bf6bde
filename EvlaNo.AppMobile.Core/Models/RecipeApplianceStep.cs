/*
 * A recipe step whose IsApplianceStep is true, adding an instruction text and its duration.
 */
namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeApplianceStep : RecipeStep
    {
        public override bool IsApplianceStep => true;

        public string ApplianceInstruction { get; set; }


        public int ApplianceInstructionDuration { get; set; }
    }
}
