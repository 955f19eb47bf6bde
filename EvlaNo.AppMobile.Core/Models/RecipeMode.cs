/*
 * Three recipe modes; as the first member, Application is the default value.
 */
namespace EvlaNo.AppMobile.Core.Models
{
    public enum RecipeMode
    {
        Application,
        Custom,
        AddNew
    }
}
