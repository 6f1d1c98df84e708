/*
 * Extends IdTecnico with a display name and an image string.
 */
namespace TestInfragistics.Model
{
    public class ListModel : IdTecnico
    {
        public string ItemName { get; set; }

        public string CheckboxImage
        {
            get;
            set;
        }
    }
}
